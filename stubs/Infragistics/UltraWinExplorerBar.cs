// Stand-in for Infragistics.Win.UltraWinExplorerBar: not the vendor's code; written from this
// project's callers. The bar stacks its groups, each a caption over its container control.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { Default, SmallImagesWithText, ControlContainer }
    public enum ScrollbarStyle { Default, Automatic, Vertical }
    public enum UltraExplorerBarViewStyle { Default, OutlookNavigationBar, XP }

    public class Margins
    {
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
    }

    public class ItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        public int Height { get; set; }
        public int Indent { get; set; }
        public int MaxLines { get; set; }
    }

    public class GroupSettings
    {
        public int ContainerHeight { get; set; }
        public Margins ItemAreaInnerMargins { get; } = new Margins();
        public Margins ItemAreaOuterMargins { get; } = new Margins();
        public DefaultableBoolean ShowToolTips { get; set; }
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarContainerControl : Panel
    {
    }

    public class UltraExplorerBarGroup
    {
        internal readonly Label Header = new Label();

        public UltraExplorerBarContainerControl Container { get; set; }
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public string Key { get; set; }
        public GroupSettings Settings { get; } = new GroupSettings();

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }
    }

    public class UltraExplorerBarGroupsCollection : List<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            this.bar = bar;
        }

        /// <summary>
        /// Only AddRange puts a group's caption on the bar and lays the bar out again, so a group
        /// added with the inherited Add shows no caption and triggers no new layout; Infragistics'
        /// Groups.Add shows the group as well.
        /// </summary>
        public void AddRange(UltraExplorerBarGroup[] values)
        {
            foreach (UltraExplorerBarGroup group in values)
            {
                Add(group);
                bar.Controls.Add(group.Header);
            }
            bar.PerformLayout();
        }
    }

    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private const int HeaderHeight = 22;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
        }

        public Appearance Appearance { get; set; }
        public UltraExplorerBarGroupsCollection Groups { get; }
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public Margins Margins { get; } = new Margins();
        public ScrollbarStyle Scrollbars { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        /// <summary>
        /// Each group's caption, then its container at the group's ContainerHeight; the last
        /// container takes whatever height is left.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = ClientSize.Width - Margins.Left - Margins.Right;
            int y = Margins.Top;
            for (int i = 0; i < Groups.Count; i++)
            {
                UltraExplorerBarGroup group = Groups[i];
                // Captions are plain labels of a fixed height, and clicking one does not collapse
                // or expand its group, as clicking a group header does in Infragistics' explorer
                // bar.
                group.Header.SetBounds(Margins.Left, y, width, HeaderHeight);
                y += HeaderHeight;
                int height = group.Settings.ContainerHeight;
                if (i == Groups.Count - 1)
                {
                    height = System.Math.Max(height, ClientSize.Height - Margins.Bottom - y);
                }
                if (group.Container != null)
                {
                    group.Container.SetBounds(Margins.Left, y, width, height);
                }
                y += height + Margins.Top / 2;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
