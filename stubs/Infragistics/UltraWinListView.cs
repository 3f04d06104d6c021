// Stand-in for Infragistics.Win.UltraWinListView: not the vendor's code; written from this
// project's callers. A details list with check boxes: items and their sub-items, the check states
// and the selection live here and may change from any thread; the window follows on its own thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum CheckBoxStyle { None, CheckBox }
    public enum Sorting { None, Ascending, Descending }
    public enum UltraListViewStyle { List, Details }

    public class UltraListViewSubItem
    {
        public UltraListViewSubItem()
        {
        }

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

    public class UltraListViewSubItemColumnsCollection : IEnumerable
    {
        private readonly List<UltraListViewSubItemColumn> columns = new List<UltraListViewSubItemColumn>();

        public int Count
        {
            get { return columns.Count; }
        }

        public UltraListViewSubItemColumn this[int index]
        {
            get { return columns[index]; }
        }

        public void AddRange(UltraListViewSubItemColumn[] values)
        {
            columns.AddRange(values);
        }

        public IEnumerator GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }

    public partial class UltraListViewItem
    {
        internal UltraListView Owner;
        internal CheckState State;

        public UltraListViewItem(object value, UltraListViewSubItem[] subItems) : this(value, subItems, null)
        {
        }

        public UltraListViewItem(object value, UltraListViewSubItem[] subItems, Appearance appearance)
        {
            Value = value;
            SubItems = new UltraListViewSubItemsCollection(subItems ?? new UltraListViewSubItem[0]);
        }

        public string Key { get; set; }
        public object Value { get; set; }
        public UltraListViewSubItemsCollection SubItems { get; }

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

    public partial class UltraListViewItemsCollection : IEnumerable
    {
        private readonly List<UltraListViewItem> items = new List<UltraListViewItem>();
        private readonly UltraListView owner;

        internal UltraListViewItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { lock (items) { return items.Count; } }
        }

        public UltraListViewItem this[int index]
        {
            get { lock (items) { return items[index]; } }
        }

        public void Add(UltraListViewItem item)
        {
            AddRange(new[] { item });
        }

        public void AddRange(UltraListViewItem[] values)
        {
            lock (items)
            {
                foreach (UltraListViewItem item in values)
                {
                    item.Owner = owner;
                    items.Add(item);
                }
            }
            owner.ShowLater();
        }

        public void Clear()
        {
            lock (items)
            {
                items.ForEach(i => i.Owner = null);
                items.Clear();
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

        public IEnumerator GetEnumerator()
        {
            return ToArray().GetEnumerator();
        }

        internal int IndexOf(UltraListViewItem item)
        {
            lock (items)
            {
                return items.IndexOf(item);
            }
        }

        internal UltraListViewItem[] ToArray()
        {
            lock (items)
            {
                return items.ToArray();
            }
        }
    }

    public partial class UltraListViewSelectedItemsCollection : IEnumerable
    {
        private readonly List<UltraListViewItem> items = new List<UltraListViewItem>();
        private readonly UltraListView owner;

        internal UltraListViewSelectedItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { lock (items) { return items.Count; } }
        }

        public UltraListViewItem this[int index]
        {
            get { lock (items) { return items[index]; } }
        }

        public void Add(UltraListViewItem item)
        {
            lock (items)
            {
                if (!items.Contains(item))
                {
                    items.Add(item);
                }
            }
            owner.ShowLater();
            owner.OnItemSelectionChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return ToArray().GetEnumerator();
        }

        internal bool Contains(UltraListViewItem item)
        {
            lock (items)
            {
                return items.Contains(item);
            }
        }

        internal void Clear()
        {
            lock (items)
            {
                items.Clear();
            }
        }

        internal void Set(IEnumerable<UltraListViewItem> values)
        {
            lock (items)
            {
                items.Clear();
                items.AddRange(values);
            }
        }

        internal UltraListViewItem[] ToArray()
        {
            lock (items)
            {
                return items.ToArray();
            }
        }
    }

    public partial class UltraListViewItemSettings
    {
        public Image DefaultImage { get; set; }
    }

    public class UltraListViewMainColumn
    {
        public Sorting Sorting { get; set; }
    }

    public class UltraListViewDetailsSettings
    {
        public CheckBoxStyle CheckBoxStyle { get; set; }
    }

    public partial class UltraListViewListSettings
    {
        public CheckBoxStyle CheckBoxStyle { get; set; }
        public ImageList ImageList { get; set; }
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

    public partial class UltraListView : Control, ISupportInitialize
    {
        private readonly ListView view = new ListView();
        private bool showing;
        private bool showQueued;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            view.View = System.Windows.Forms.View.Details;
            view.FullRowSelect = true;
            view.HideSelection = false;
            view.Dock = DockStyle.Fill;
            view.ItemChecked += (s, e) => ViewItemChecked(e.Item);
            view.ItemActivate += (s, e) => ViewItemActivate();
            view.SelectedIndexChanged += (s, e) => ViewSelectionChanged();
            view.Resize += (s, e) => SizeMainColumn();
            Controls.Add(view);
        }

        public event ItemActivatedEventHandler ItemActivated;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public Appearance Appearance { get; set; }
        public UltraListViewItemsCollection Items { get; }
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; } = new UltraListViewSubItemColumnsCollection();
        public UltraListViewStyle View { get; set; }
        public UltraListViewDetailsSettings ViewSettingsDetails { get; } = new UltraListViewDetailsSettings();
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
            if (IsHandleCreated)
            {
                BeginInvoke((Action)ShowItems);
            }
            else
            {
                ShowItems();
            }
        }

        private void ShowItems()
        {
            showQueued = false;
            showing = true;
            try
            {
                UltraListViewStyle style = View;
                view.CheckBoxes = (style == UltraListViewStyle.Details ? ViewSettingsDetails.CheckBoxStyle : ViewSettingsList.CheckBoxStyle) == CheckBoxStyle.CheckBox;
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

        private void ViewItemActivate()
        {
            ListViewItem viewItem = view.FocusedItem ?? (view.SelectedItems.Count > 0 ? view.SelectedItems[0] : null);
            if (viewItem != null && viewItem.Tag is UltraListViewItem)
            {
                ItemActivated?.Invoke(this, new ItemActivatedEventArgs((UltraListViewItem)viewItem.Tag));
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
