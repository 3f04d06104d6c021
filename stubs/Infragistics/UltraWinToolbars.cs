// Stand-in for Infragistics.Win.UltraWinToolbars: not the vendor's code; written from this project's
// callers. The manager shows its ribbon in the top dock area: a tab page per ribbon tab, a box per
// ribbon group holding a button for each button tool and the control of each container tool, and
// a menu button for the application menu's tools. A control given a popup menu tool gets it as
// its context menu. Clicking a tool's button or menu item raises ToolClick with that tool.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Builds only the ribbon and the context menus, and only at EndInit, with WinForms TabControl,
    /// GroupBox, Button and ContextMenuStrip controls. Toolbars in Toolbars, the image lists,
    /// appearances, display styles, the quick access toolbar and customization settings are kept
    /// but never drawn or applied, while the real manager draws its own ribbon and toolbars and
    /// applies them.
    /// </summary>
    public enum DockedPosition { Top, Left, Right, Bottom }
    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
    public enum RuntimeCustomizationOptions { Default, None }
    public enum ToolDisplayStyle { Default, ImageAndText, TextOnlyAlways }

    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; }
    }

    public class SharedProps
    {
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public string Caption { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// The shortcut is only stored: pressing it raises no ToolClick in this stub, while the
        /// real manager runs the tool from its shortcut.
        /// </summary>
        public Shortcut Shortcut { get; set; }
        public int Width { get; set; }
    }

    public class InstanceProps
    {
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public int Width { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
        }

        public string Key { get; }
        /// <summary>
        /// Each tool object has its own SharedProps here, whereas the real manager shares one
        /// SharedProps among the instances of a tool key; the stub imitates that only for Caption
        /// and Width, by reading them from the tool of the same key in the manager's Tools.
        /// </summary>
        public SharedProps SharedProps { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key)
        {
        }

        public string ControlName { get; set; }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
        }

        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public class ToolsCollection : List<ToolBase>
    {
        internal ToolBase Find(string key)
        {
            return Find(t => t.Key == key);
        }
    }

    public class RibbonGroup
    {
        public RibbonGroup(string key)
        {
            Key = key;
        }

        public string Key { get; }
        public string Caption { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public class RibbonGroupCollection : List<RibbonGroup>
    {
    }

    public class RibbonTab
    {
        public RibbonTab(string key)
        {
            Key = key;
        }

        public string Key { get; }
        public string Caption { get; set; }
        public RibbonGroupCollection Groups { get; } = new RibbonGroupCollection();
    }

    public class RibbonTabCollection : List<RibbonTab>
    {
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public int ToolSpacing { get; set; }
    }

    public class ApplicationMenuArea
    {
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
    }

    public class ApplicationMenu
    {
        public ApplicationMenuArea ToolAreaLeft { get; } = new ApplicationMenuArea();
        public ApplicationMenuArea FooterToolbar { get; } = new ApplicationMenuArea();
    }

    public class QuickAccessToolbar
    {
        public bool Visible { get; set; }
    }

    public class TabItemToolbar
    {
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }

    public class Ribbon
    {
        public ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();
        public RibbonTabCollection NonInheritedRibbonTabs { get; } = new RibbonTabCollection();
        public QuickAccessToolbar QuickAccessToolbar { get; } = new QuickAccessToolbar();
        public TabItemToolbar TabItemToolbar { get; } = new TabItemToolbar();
        public bool Visible { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key)
        {
            Key = key;
        }

        public string Key { get; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class UltraToolbarsCollection : List<UltraToolbar>
    {
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;
        private UltraToolbarsManager manager;

        public int InitialResizeAreaExtent { get; set; }

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                manager = value;
                manager.DockAreas.Add(this);
            }
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<KeyValuePair<ContextMenuStrip, string>> contextMenus = new List<KeyValuePair<ContextMenuStrip, string>>();
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public ImageList ImageListLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public bool LockToolbars { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public Ribbon Ribbon { get; } = new Ribbon();
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public UltraToolbarsCollection Toolbars { get; } = new UltraToolbarsCollection();
        public ToolsCollection Tools { get; } = new ToolsCollection();

        /// <summary>
        /// Gives the control the popup menu tool with that key as its context menu.
        /// </summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            control.ContextMenuStrip = menu;
            contextMenus.Add(new KeyValuePair<ContextMenuStrip, string>(menu, popupMenuKey));
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Context menus are filled here and the ribbon is built once, so a context menu set or a
        /// popup tool changed after EndInit keeps what it had then, and ribbon changes made after
        /// it is built never show, while the real manager shows such changes as they are made.
        /// </summary>
        public void EndInit()
        {
            foreach (KeyValuePair<ContextMenuStrip, string> pair in contextMenus)
            {
                PopupMenuTool popup = Tools.Find(pair.Value) as PopupMenuTool;
                if (popup != null)
                {
                    AddMenuItems(pair.Key, popup.Tools);
                }
            }
            UltraToolbarsDockArea top = DockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
            if (top == null || !Ribbon.Visible)
            {
                return;
            }
            // The ribbon is built once the form's window exists, when its layout is no longer
            // suspended, so the hosted controls lay out their children as they are resized.
            if (DockWithinContainer == null || DockWithinContainer.IsHandleCreated)
            {
                ShowRibbon(top);
                return;
            }
            EventHandler created = null;
            created = (s, e) =>
            {
                DockWithinContainer.HandleCreated -= created;
                ShowRibbon(top);
            };
            DockWithinContainer.HandleCreated += created;
        }

        private void ShowRibbon(UltraToolbarsDockArea top)
        {
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            int width = (DockWithinContainer ?? top).ClientSize.Width - 12;
            foreach (RibbonTab tab in Ribbon.NonInheritedRibbonTabs)
            {
                TabPage page = new TabPage(tab.Caption);
                List<Control> hosted = new List<Control>();
                foreach (RibbonGroup group in tab.Groups)
                {
                    GroupBox box = new GroupBox();
                    box.Text = group.Caption;
                    foreach (ToolBase tool in group.Tools)
                    {
                        Control control = ToolControl(tool);
                        if (control != null)
                        {
                            box.Controls.Add(control);
                            if (tool is ControlContainerTool)
                            {
                                hosted.Add(control);
                            }
                        }
                    }
                    page.Controls.Add(box);
                }
                // Hosted controls give up width, down to 120 pixels each, until the groups fit.
                int over = LayOutGroups(page) - width;
                foreach (Control control in hosted)
                {
                    int give = Math.Min(over, control.Width - 120);
                    if (give > 0)
                    {
                        control.Width -= give;
                        over -= give;
                    }
                }
                LayOutGroups(page);
                tabs.TabPages.Add(page);
            }
            top.Controls.Add(tabs);
            ContextMenuStrip appMenu = new ContextMenuStrip();
            AddMenuItems(appMenu, Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools);
            AddMenuItems(appMenu, Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools);
            if (appMenu.Items.Count > 0)
            {
                Button menuButton = new Button();
                // The application menu is a plain button captioned Menu that drops down a context
                // menu, unlike the real ribbon's application menu button.
                menuButton.Text = "Menu";
                menuButton.Name = "ApplicationMenu";
                menuButton.SetBounds(top.Width - 64, 0, 60, 24);
                menuButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                menuButton.ContextMenuStrip = appMenu;
                menuButton.Click += (s, e) => appMenu.Show(menuButton, new Point(menuButton.Width, menuButton.Height), ToolStripDropDownDirection.BelowLeft);
                top.Controls.Add(menuButton);
                menuButton.BringToFront();
            }
        }

        /// <summary>
        /// Places the groups side by side, each with its tools in a row; returns the width used.
        /// </summary>
        private static int LayOutGroups(TabPage page)
        {
            int x = 4;
            foreach (Control box in page.Controls)
            {
                int toolX = 6;
                int bottom = 0;
                foreach (Control control in box.Controls)
                {
                    control.Location = new Point(toolX, 18);
                    toolX += control.Width + 2;
                    bottom = Math.Max(bottom, control.Bottom);
                }
                box.SetBounds(x, 2, toolX + 4, bottom + 8);
                x += box.Width + 4;
            }
            return x;
        }

        /// <summary>
        /// A button for a button tool; the named control, resized, for a container tool.
        /// </summary>
        private Control ToolControl(ToolBase tool)
        {
            if (tool is ButtonTool)
            {
                Button button = new Button();
                button.Name = tool.Key;
                button.Text = Caption(tool);
                button.Size = new Size(72, 64);
                button.Click += (s, e) => Raise(tool);
                return button;
            }
            ControlContainerTool container = tool as ControlContainerTool;
            if (container == null || DockWithinContainer == null)
            {
                return null;
            }
            Control[] found = DockWithinContainer.Controls.Find(container.ControlName, true);
            if (found.Length == 0)
            {
                return null;
            }
            ToolBase root = Tools.Find(tool.Key) ?? tool;
            int width = tool.InstanceProps.Width > 0 ? tool.InstanceProps.Width : root.SharedProps.Width;
            found[0].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            if (width > 0)
            {
                found[0].Width = width;
            }
            return found[0];
        }

        private void AddMenuItems(ContextMenuStrip menu, ToolsCollection tools)
        {
            foreach (ToolBase tool in tools)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Caption(tool));
                item.Name = tool.Key;
                item.Click += (s, e) => Raise(tool);
                menu.Items.Add(item);
            }
        }

        /// <summary>
        /// The caption of the tool with the same key in Tools, where the designer keeps it.
        /// </summary>
        private string Caption(ToolBase tool)
        {
            ToolBase root = Tools.Find(tool.Key) ?? tool;
            return root.SharedProps.Caption ?? tool.Key;
        }

        private void Raise(ToolBase tool)
        {
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }
    }
}
