// Stand-in for Infragistics.Win.UltraWinListView: not the vendor's code; written from this
// project's callers (the forms of the configuration program and the row edit template wizard). A details
// list with check boxes: items and their sub-items, the check states and the selection live here
// and may change from any thread; the window follows on its own thread. Selecting items, by the
// program or by the user, raises ItemSelectionChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum CheckBoxStyle { None, CheckBox }
    public enum SelectionType { Default, None, Single, Extended }
    public enum Sorting { None, Ascending, Descending }
    public enum UltraListViewStyle { List, Details }

    public class UltraListViewSubItem
    {
        public UltraListViewSubItem()
        {
        }

        /// <summary>
        /// The appearance argument is ignored in this stub, unlike Infragistics, where the new
        /// sub-item takes that appearance.
        /// </summary>
        public UltraListViewSubItem(object value, Appearance appearance)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class UltraListViewSubItemsCollection
    {
        private readonly UltraListViewSubItem[] subItems;

        internal UltraListViewSubItemsCollection(UltraListViewSubItem[] subItems)
        {
            this.subItems = subItems;
        }

        public int Count
        {
            get { return subItems.Length; }
        }

        public UltraListViewSubItem this[int index]
        {
            get { return subItems[index] ?? (subItems[index] = new UltraListViewSubItem()); }
        }
    }

    public class UltraListViewSubItemColumn
    {
        public UltraListViewSubItemColumn(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
    }

    public class UltraListViewSubItemColumnsCollection : List<UltraListViewSubItemColumn>
    {
    }

    public class UltraListViewItem
    {
        internal UltraListView Owner;
        internal CheckState State;

        public UltraListViewItem(object value, UltraListViewSubItem[] subItems) : this(value, subItems, null)
        {
        }

        /// <summary>
        /// The appearance argument is dropped here, unlike Infragistics, where the item uses it
        /// when it is drawn.
        /// </summary>
        public UltraListViewItem(object value, UltraListViewSubItem[] subItems, Appearance appearance)
        {
            Value = value;
            SubItems = new UltraListViewSubItemsCollection(subItems ?? new UltraListViewSubItem[0]);
        }

        public string Key { get; set; }
        public object Value { get; set; }
        public UltraListViewSubItemsCollection SubItems { get; }
        public object Tag { get; set; }

        public int Index
        {
            get { return Owner == null ? -1 : Owner.Items.IndexOf(this); }
        }

        public CheckState CheckState
        {
            get { return State; }
            set
            {
                if (Owner != null)
                {
                    Owner.SetCheckState(this, value, true);
                }
                else
                {
                    State = value;
                }
            }
        }
    }

    public class UltraListViewItemsCollection : LockedCollection<UltraListViewItem>
    {
        private readonly UltraListView owner;

        internal UltraListViewItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public void Add(UltraListViewItem item)
        {
            AddRange(new[] { item });
        }

        public UltraListViewItem Add(string key, string text)
        {
            UltraListViewItem item = new UltraListViewItem(text, null);
            item.Key = key;
            Add(item);
            return item;
        }

        public void AddRange(UltraListViewItem[] values)
        {
            lock (Items)
            {
                foreach (UltraListViewItem item in values)
                {
                    item.Owner = owner;
                    Items.Add(item);
                }
            }
            owner.ShowLater();
        }

        public void Clear()
        {
            lock (Items)
            {
                Items.ForEach(i => i.Owner = null);
                Items.Clear();
            }
            owner.SelectedItems.Clear();
            owner.ShowLater();
        }

        /// <summary>
        /// Gives every item the check state; each item that changes raises ItemCheckStateChanged.
        /// </summary>
        public void SetCheckState(CheckState state)
        {
            foreach (UltraListViewItem item in ToArray())
            {
                owner.SetCheckState(item, state, true);
            }
        }

        internal int IndexOf(UltraListViewItem item)
        {
            lock (Items)
            {
                return Items.IndexOf(item);
            }
        }
    }

    public class UltraListViewSelectedItemsCollection : LockedCollection<UltraListViewItem>
    {
        private readonly UltraListView owner;

        internal UltraListViewSelectedItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public void Add(UltraListViewItem item)
        {
            lock (Items)
            {
                if (!Items.Contains(item))
                {
                    Items.Add(item);
                }
            }
            owner.ShowLater();
            owner.OnItemSelectionChanged();
        }

        public void Add(UltraListViewItem item, bool clearExistingSelection)
        {
            if (clearExistingSelection)
            {
                Clear();
            }
            Add(item);
        }

        internal bool Contains(UltraListViewItem item)
        {
            lock (Items)
            {
                return Items.Contains(item);
            }
        }

        internal void Clear()
        {
            lock (Items)
            {
                Items.Clear();
            }
        }

        internal void Set(IEnumerable<UltraListViewItem> values)
        {
            lock (Items)
            {
                Items.Clear();
                Items.AddRange(values);
            }
        }
    }

    public class UltraListViewItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        /// <summary>
        /// DefaultImage is kept but never read, so this stub shows no item images, unlike
        /// Infragistics, which draws this image for items that have none of their own.
        /// </summary>
        public Image DefaultImage { get; set; }
        /// <summary>
        /// HideSelection is kept but never read: ShowItems always leaves the selection visible,
        /// unlike Infragistics, which hides the selection when this is set and the control loses
        /// focus.
        /// </summary>
        public bool HideSelection { get; set; }
        /// <summary>
        /// SelectionType is kept but never read, so the inner ListView keeps its default
        /// multi-selection, unlike Infragistics, which limits selection to this setting.
        /// </summary>
        public SelectionType SelectionType { get; set; }
    }

    public class UltraListViewMainColumn
    {
        /// <summary>
        /// Sorting is kept but never read: items show in the order they were added, unlike
        /// Infragistics, which sorts them by the main column when sorting is set.
        /// </summary>
        public Sorting Sorting { get; set; }
    }

    public class UltraListViewDetailsSettings
    {
        public CheckBoxStyle CheckBoxStyle { get; set; }
    }

    public class UltraListViewListSettings
    {
        public CheckBoxStyle CheckBoxStyle { get; set; }
        /// <summary>
        /// ImageList and ImageSize are kept but never read, so no images show, unlike Infragistics,
        /// which draws list items with these images and this size.
        /// </summary>
        public ImageList ImageList { get; set; }
        public Size ImageSize { get; set; }
    }

    public class UltraListViewIconsSettings
    {
        public Size ImageSize { get; set; }
    }

    public class ItemActivatedEventArgs : EventArgs
    {
        public ItemActivatedEventArgs(UltraListViewItem item)
        {
            Item = item;
        }

        public UltraListViewItem Item { get; }
    }

    public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);

    public class ItemCheckStateChangedEventArgs : EventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item)
        {
            Item = item;
        }

        public UltraListViewItem Item { get; }
    }

    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public UltraListViewSelectedItemsCollection SelectedItems { get; }
    }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

    public class UltraListView : Control, ISupportInitialize
    {
        private readonly ListView view = new ListView();
        private bool showing;
        private bool showQueued;
        private UltraListViewItem activeItem;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            view.View = System.Windows.Forms.View.Details;
            view.FullRowSelect = true;
            view.HideSelection = false;
            view.Dock = DockStyle.Fill;
            view.ItemChecked += (s, e) => ViewItemChecked(e.Item);
            view.SelectedIndexChanged += (s, e) => ViewSelectionChanged();
            view.Resize += (s, e) => SizeMainColumn();
            Controls.Add(view);
        }

        public event ItemActivatedEventHandler ItemActivated;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;

        /// <summary>
        /// Appearance is kept but never applied, so the control keeps its default look, unlike
        /// Infragistics, which draws with this appearance.
        /// </summary>
        public Appearance Appearance { get; set; }
        public UltraListViewItemsCollection Items { get; }
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; } = new UltraListViewSubItemColumnsCollection();
        public UltraListViewStyle View { get; set; }
        public UltraListViewDetailsSettings ViewSettingsDetails { get; } = new UltraListViewDetailsSettings();
        public UltraListViewIconsSettings ViewSettingsIcons { get; } = new UltraListViewIconsSettings();
        public UltraListViewListSettings ViewSettingsList { get; } = new UltraListViewListSettings();

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        internal void SetCheckState(UltraListViewItem item, CheckState state, bool show)
        {
            if (item.State == state)
            {
                return;
            }
            item.State = state;
            if (show)
            {
                ShowLater();
            }
            ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(item));
        }

        /// <summary>
        /// Brings the window up to date on its own thread once it exists; at once before.
        /// </summary>
        internal void ShowLater()
        {
            lock (view)
            {
                if (showQueued || IsDisposed)
                {
                    return;
                }
                showQueued = true;
            }
            UIThread.Later(this, ShowItems);
        }

        internal void OnItemSelectionChanged()
        {
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems));
        }

        private void ShowItems()
        {
            showQueued = false;
            showing = true;
            try
            {
                view.CheckBoxes = (View == UltraListViewStyle.Details ? ViewSettingsDetails.CheckBoxStyle : ViewSettingsList.CheckBoxStyle) == CheckBoxStyle.CheckBox;
                view.BeginUpdate();
                view.Items.Clear();
                if (view.Columns.Count != SubItemColumns.Count + 1)
                {
                    view.Columns.Clear();
                    view.Columns.Add("Name");
                    foreach (UltraListViewSubItemColumn column in SubItemColumns)
                    {
                        view.Columns.Add(column.Key, 100);
                    }
                }
                foreach (UltraListViewItem item in Items.ToArray())
                {
                    ListViewItem viewItem = new ListViewItem(Convert.ToString(item.Value));
                    for (int i = 0; i < SubItemColumns.Count && i < item.SubItems.Count; i++)
                    {
                        viewItem.SubItems.Add(FirstLine(item.SubItems[i].Value));
                    }
                    viewItem.Tag = item;
                    viewItem.Checked = item.State == CheckState.Checked;
                    viewItem.Selected = SelectedItems.Contains(item);
                    view.Items.Add(viewItem);
                }
                view.EndUpdate();
                SizeMainColumn();
            }
            finally
            {
                showing = false;
            }
        }

        private static string FirstLine(object value)
        {
            string text = Convert.ToString(value);
            int end = text.IndexOfAny(new[] { '\r', '\n' });
            return end < 0 ? text : text.Substring(0, end);
        }

        private void SizeMainColumn()
        {
            if (view.Columns.Count > 0)
            {
                view.Columns[0].Width = Math.Max(60, view.ClientSize.Width - 4);
            }
        }

        private void ViewItemChecked(ListViewItem viewItem)
        {
            if (!showing && viewItem.Tag is UltraListViewItem)
            {
                SetCheckState((UltraListViewItem)viewItem.Tag, viewItem.Checked ? CheckState.Checked : CheckState.Unchecked, false);
            }
        }

        /// <summary>
        /// Raises ItemActivated when a click or a key makes another item the active one.
        /// </summary>
        private void ViewItemActivate()
        {
            // Mono moves the focus after the selection when a key moves it.
            ListViewItem viewItem = view.FocusedItem != null && view.FocusedItem.Selected ? view.FocusedItem : (view.SelectedItems.Count > 0 ? view.SelectedItems[0] : null);
            if (viewItem != null && viewItem.Tag is UltraListViewItem && viewItem.Tag != activeItem)
            {
                activeItem = (UltraListViewItem)viewItem.Tag;
                ItemActivated?.Invoke(this, new ItemActivatedEventArgs(activeItem));
            }
        }

        private void ViewSelectionChanged()
        {
            if (showing)
            {
                return;
            }
            List<UltraListViewItem> selected = new List<UltraListViewItem>();
            foreach (ListViewItem viewItem in view.SelectedItems)
            {
                selected.Add((UltraListViewItem)viewItem.Tag);
            }
            SelectedItems.Set(selected);
            OnItemSelectionChanged();
            ViewItemActivate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowLater();
        }
    }
}
