// Stand-in for Infragistics.Win.UltraWinTabControl: not the vendor's code; written from this
// project's callers (the row edit template wizard). Tabs are found by key; the selected
// tab's page fills the control and the other pages are hidden. In the wizard style no tab headers
// show, so the program moves between the pages. The first tab is selected once the tabs are in
// (at EndInit when the designer initialises the control), which raises SelectedTabChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Wizard }

    public class UltraTabPageControl : Panel
    {
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        internal UltraTabControl Owner;

        public string Key { get; set; }
        public string Text { get; set; }
        public UltraTabPageControl TabPage { get; set; }

        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set
            {
                if (value && Owner != null)
                {
                    Owner.Select(this);
                }
            }
        }
    }

    public class UltraTabsCollection : List<UltraTab>
    {
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public UltraTab this[string key]
        {
            get
            {
                UltraTab tab = Find(t => t.Key == key);
                if (tab == null)
                {
                    throw new ArgumentException("No tab with the key " + key);
                }
                return tab;
            }
        }

        public void AddRange(UltraTab[] values)
        {
            foreach (UltraTab tab in values)
            {
                tab.Owner = owner;
                Add(tab);
            }
            owner.SelectFirst();
        }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class UltraTabControl : Control, ISupportInitialize
    {
        private bool initializing;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public Appearance Appearance { get; set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public UltraTabsCollection Tabs { get; }
        public UltraTab SelectedTab { get; private set; }

        internal void Select(UltraTab tab)
        {
            if (tab == SelectedTab)
            {
                return;
            }
            SelectedTab = tab;
            foreach (UltraTab each in Tabs)
            {
                if (each.TabPage != null)
                {
                    each.TabPage.Dock = DockStyle.Fill;
                    each.TabPage.Visible = each == tab;
                }
            }
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
        }

        internal void SelectFirst()
        {
            if (!initializing && SelectedTab == null && Tabs.Count > 0)
            {
                Select(Tabs[0]);
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            SelectFirst();
        }
    }
}
