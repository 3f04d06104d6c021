// Stand-in for Infragistics.Win.UltraWinListView (keyed items, selection events and the list
// settings): not the vendor's code; written from this project's callers (the row edit template
// wizard of part 009). Selecting items, by the program or by the user, raises ItemSelectionChanged.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType { Default, None, Single, Extended }

    public partial class UltraListViewItem
    {
        public object Tag { get; set; }
    }

    public partial class UltraListViewItemsCollection
    {
        public UltraListViewItem Add(string key, string text)
        {
            UltraListViewItem item = new UltraListViewItem(text, null);
            item.Key = key;
            Add(item);
            return item;
        }
    }

    public partial class UltraListViewSelectedItemsCollection
    {
        public void Add(UltraListViewItem item, bool clearExistingSelection)
        {
            if (clearExistingSelection)
            {
                Clear();
            }
            Add(item);
        }
    }

    public partial class UltraListViewItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        public bool HideSelection { get; set; }
        public SelectionType SelectionType { get; set; }
    }

    public partial class UltraListViewListSettings
    {
        public Size ImageSize { get; set; }
    }

    public class UltraListViewIconsSettings
    {
        public Size ImageSize { get; set; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public UltraListViewSelectedItemsCollection SelectedItems { get; }
    }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

    public partial class UltraListView
    {
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;

        public UltraListViewIconsSettings ViewSettingsIcons { get; } = new UltraListViewIconsSettings();

        internal void OnItemSelectionChanged()
        {
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems));
        }
    }
}
