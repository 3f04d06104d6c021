/*
 * Runs a two-step designer dialog that ties a row edit template to a grid band and works out which
 * editors and labels should be added to the template or removed from it. When shown, it lists
 * every UltraGrid in the designer host's container and builds a band tree for the selected grid.
 * It opens on step 2 if the template already has a grid. Entering step 2 scans the template's
 * existing controls into existingControls, then rebuilds the column list and the parent-column
 * tree from the selected band. The internal properties compare those check states with
 * existingControls, and Finish moves the template onto the selected band.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinGrid.Design
{
    #region UltraGridRowEditTemplateWizard Class

    /// <summary>
    /// Visual wizard for initializing an UltraGridRowEditTemplate.  
    /// </summary>
    public class UltraGridRowEditTemplateWizard : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// Used only to enumerate the container's components when listing grids. If it or its
        /// Container is null, the grid list stays empty.
        /// </summary>
        private IDesignerHost designerHost;
        /// <summary>
        /// Backing field for BandWithTemplateAppearance. It stays null until the first band that
        /// already has a template is added to the tree.
        /// </summary>
        private Appearance bandWithTemplateAppearance;
        /// <summary>
        /// Column keys or column paths already represented by controls inside the template.
        /// RefreshColumnLists rebuilds it, and the four generate/remove properties compare the
        /// current check states against it.
        /// </summary>
        private List<string> existingControls = new List<string>();
        /// <summary>
        /// Its Grid and Band decide the initial grid selection, the initial band selection and
        /// which tab opens first.
        /// </summary>
        private UltraGridRowEditTemplate template = null;
        #endregion // Private Variables

        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnFinish;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private System.Windows.Forms.Panel pnlFooter;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGenerateOk;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGenerateCancel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabWizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton btnNext;
        private Infragistics.Win.Misc.UltraButton btnBack;
        private Infragistics.Win.Misc.UltraLabel lblStep1Description;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlFields;
        private Infragistics.Win.UltraWinListView.UltraListView lstTemplateColumns;
        private Infragistics.Win.Misc.UltraLabel lblTemplateBand;
        private Infragistics.Win.Misc.UltraLabel lblFieldsDescription;
        private Infragistics.Win.Misc.UltraLabel lblFieldsHeader;
        private System.Windows.Forms.Panel pnlAdditionalLabels;
        private Infragistics.Win.UltraWinTree.UltraTree utrParentColumns;
        private Infragistics.Win.Misc.UltraLabel lblParentColumnsHeader;
        private Infragistics.Win.Misc.UltraLabel lblAdditionalLabelsDescription;
        private Infragistics.Win.Misc.UltraLabel lblAdditionalLabelsHeader;
        private Infragistics.Win.Misc.UltraLabel lblStep2Description;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Infragistics.Win.Misc.UltraLabel lblGridSelection;
        private Infragistics.Win.UltraWinListView.UltraListView lstGrids;
        private Infragistics.Win.UltraWinTree.UltraTree utrBands;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblBandSelection;
        #endregion // Designer Variables

        #region Constructor

        /// <summary>
        /// Initializes a new isntance of the <see cref="UltraGridRowEditTemplateWizard"/> class.
        /// </summary>
        /// <param name="template">The template being initialized.</param>
        /// <param name="designerHost">The root component in a collection of component designers.</param>
        public UltraGridRowEditTemplateWizard(UltraGridRowEditTemplate template, IDesignerHost designerHost)
            : base()
        {
            // Must run before InitializeUI, which sets text on controls that only exist once
            // InitializeComponent has created them.
            this.InitializeComponent();
            this.template = template;
            this.designerHost = designerHost;
            // The localized captions replace the literal text assigned in InitializeComponent.
            this.InitializeUI();
        }

        #endregion // Constructor

        #region Overrides

        /// <summary>
        /// Raises the <see cref="Form.Shown"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnShown(EventArgs e)
        {
            // Drops band nodes left from an earlier showing, so a stale band cannot stay selected
            // when no grid ends up selected.
            this.utrBands.Nodes.Clear();
            this.PopulateGridList();

            if (this.template.Grid != null)
            {
                // Selecting a tab that is already selected raises no change event, so the column
                // lists are refreshed directly here.
                if (this.tabWizard.Tabs["Step 2"].Selected)
                {
                    this.RefreshColumnLists();
                }
                else
                {
                    // Changing the tab raises tabWizard_SelectedTabChanged, which updates the
                    // buttons and rebuilds the column lists.
                    this.tabWizard.Tabs["Step 2"].Selected = true;
                }
            }
            else
            {
                // With no grid assigned yet, the user must first pick a grid and a band.
                this.tabWizard.Tabs["Step 1"].Selected = true;
            }

            // disable checkbox for ok/cancel if they are already defined.
            this.chkGenerateCancel.Enabled = (this.template.DialogSettings.CancelButton == null);
            // ShouldCreateOk and ShouldCreateCancel also require Enabled, so a disabled box reads
            // as false even while it shows checked.
            this.chkGenerateOk.Enabled = (this.template.DialogSettings.AcceptButton == null);

            // The base call comes last, so Shown handlers see the lists already populated and the
            // right tab selected.
            base.OnShown(e);
        }

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; the child controls are disposed
            // through the base form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Overrides

        #region Private Methods

        /// <summary>
        /// Finish and Next sit at the same footer location, so toggling Visible decides which one
        /// appears. On step 1, Next is enabled only once a band node is selected. Any other tab key
        /// leaves the buttons unchanged.
        /// </summary>
        private void EnableButtons()
        {   
            switch (this.tabWizard.SelectedTab.Key)
            {
                case "Step 1":
                    this.btnFinish.Visible = false;
                    this.btnFinish.Enabled = false;
                    this.btnBack.Enabled = false;
                    this.btnNext.Visible = true;
                    this.btnNext.Enabled = this.utrBands.SelectedNodes.Count > 0;
                    break;
                case "Step 2":
                    this.btnFinish.Visible = true;
                    this.btnFinish.Enabled = true;
                    this.btnBack.Enabled = true;
                    this.btnNext.Visible = false;
                    this.btnNext.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Assigns localized captions from SR. lblTemplateBand is filled later when step 2 is
        /// entered, and lblParentColumnsHeader keeps its designer text.
        /// </summary>
        private void InitializeUI()
        {
            this.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Caption");

            this.chkGenerateOk.Text = SR.GetString("UltraGridRowEditTemplateDesigner_GenerateOkButton_Text");
            this.chkGenerateCancel.Text = SR.GetString("UltraGridRowEditTemplateDesigner_GenerateCancelButton_Text");
            this.btnFinish.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Finish_Button_Caption");
            this.btnCancel.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Cancel_Button_Text");

            this.lblStep1Description.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Step1_Label");
            this.lblGridSelection.Text = SR.GetString("UltraGridRowEditTemplateDesigner_GridSelection_Label");
            // The band label is a formatted link label, so its content goes through Value rather
            // than Text.
            this.lblBandSelection.Value = SR.GetString("UltraGridRowEditTemplateDesigner_BandSelection_Label");
            this.btnNext.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Next_Button_Caption");

            this.lblStep2Description.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Step2_Label");
            this.lblFieldsHeader.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Fields_Header");
            this.lblFieldsDescription.Text = SR.GetString("UltraGridRowEditTemplateDesigner_Fields_Description");
            this.lblAdditionalLabelsHeader.Text = SR.GetString("UltraGridRowEditTemplateDesigner_AdditionalLabels_Header");
            this.lblAdditionalLabelsDescription.Text = SR.GetString("UltraGridRowEditTemplateDesigner_AdditionalLabels_Description");

            return;
        }

        /// <summary>
        /// Rebuilds the tree from the selected grid's bands. It fills the tree only when the first
        /// band has at least one column. Otherwise the tree stays empty and Next stays disabled.
        /// </summary>
        private void PopulateBandList()
        {
            this.utrBands.Nodes.Clear();

            UltraGrid grid = this.lstGrids.SelectedItems.Count > 0 ? (this.lstGrids.SelectedItems[0].Tag as UltraGrid) : null;
            if (grid != null && grid.DisplayLayout.Bands.Count > 0 && grid.DisplayLayout.Bands[0].Columns.Count > 0)
            {
                // A band may already have a node because a child processed earlier created its
                // parents. The helper's key lookup avoids adding it twice.
                foreach (UltraGridBand band in grid.DisplayLayout.Bands)
                {
                    this.PopulateBandListHelper(band);
                }
            }

            this.utrBands.ExpandAll();
        }

        /// <summary>
        /// Returns the tree node for a band, creating the nodes of its parent bands first through
        /// recursion. Returns null when no node could be placed, and that null cascades to every
        /// descendant band.
        /// </summary>
        private UltraTreeNode PopulateBandListHelper(UltraGridBand band)
        {
            // Reuses a node that already exists, such as a parent created earlier while placing a
            // child band.
            UltraTreeNode node = this.utrBands.GetNodeByKey(band.Key + band.Index.ToString());

            if (node == null)
            {
                UltraGridBand parent = band.ParentBand;

                // if there's no parent band, this is a root node.
                if (parent == null)
                {
                    // create it if it doesn't already exist.
                    if (this.utrBands.Nodes.Count == 0)
                    {
                        node = this.utrBands.Nodes.Add(band + band.Index.ToString(), band.Key);
                        node.Tag = band;

                        // The template's current band is preselected. Other bands that already
                        // have a template are shown in bold instead.
                        if (this.template.Band != null && this.template.Band == band)
                        {
                            node.Selected = true;
                        }
                        else if (band.RowEditTemplate != null)
                        {
                            node.Override.NodeAppearance = this.BandWithTemplateAppearance;
                        }
                    }
                }
                else
                {
                    // this is a recursive function that walks the band hierarchy to the top.
                    UltraTreeNode parentNode = this.PopulateBandListHelper(parent);
                    if (parentNode != null)
                    {
                        // Child keys combine the band key with its index, so bands that share a
                        // key at different indexes still get distinct nodes.
                        node = parentNode.Nodes.Add(band.Key + band.Index.ToString(), band.Key);
                        node.Tag = band;

                        if (this.template.Band != null && this.template.Band == band)
                        {
                            node.Selected = true;
                        }
                        else if (band.RowEditTemplate != null)
                        {
                            node.Override.NodeAppearance = this.BandWithTemplateAppearance;
                        }
                    }
                }
            }

            // Null when the band was skipped, for example a root band met after the tree already
            // has a root node.
            return node;
        }

        /// <summary>
        /// Lists each UltraGrid component by its Name and keeps the grid itself in the item's Tag
        /// for PopulateBandList.
        /// </summary>
        private void PopulateGridList()
        {
            this.lstGrids.Items.Clear();
            // loop through all components finding the grids
            if (this.designerHost != null && this.designerHost.Container != null)
            {
                ComponentCollection components = this.designerHost.Container.Components;
                for (int i = 0; i < components.Count; i++)
                {
                    UltraGrid grid = components[i] as UltraGrid;
                    if (grid == null)
                        continue;

                    UltraListViewItem item = this.lstGrids.Items.Add(grid.Name, grid.Name);
                    item.Tag = grid;
                    if (this.template.Grid != null && this.template.Grid == grid)
                    {
                        // Preselects the grid the template is already attached to.
                        this.lstGrids.SelectedItems.Add(item, true);
                    }
                }
            }

            // Falls back to the first grid listed. With no grids, nothing is selected, the band
            // tree stays empty and Next stays disabled.
            if (this.lstGrids.SelectedItems.Count == 0 && this.lstGrids.Items.Count > 0)
            {
                this.lstGrids.SelectedItems.Add(this.lstGrids.Items[0]);
            }
        }

        /// <summary>
        /// The order of steps matters: clear everything, scan the template into existingControls,
        /// then build the lists, because the initial check states are read from existingControls.
        /// </summary>
        private void RefreshColumnLists()
        {
            this.lstTemplateColumns.Items.Clear();
            this.utrParentColumns.Nodes.Clear();
            this.existingControls.Clear();

            // The template is both the root of the control walk and the data source that label
            // bindings must point at.
            this.RefreshColumnListsHelper(this.template, this.template);

            // With no band selected, both lists stay empty, so all four generate/remove properties
            // return empty lists.
            if (this.utrBands.SelectedNodes.Count == 0)
                return;

            UltraGridBand templateBand = this.utrBands.SelectedNodes[0].Tag as UltraGridBand;
            if (templateBand == null)
                return;

            // Add the columns to the list view.
            foreach (UltraGridColumn column in templateBand.Columns)
            {
                // Chaptered columns are skipped and get no editor.
                if (column.IsChaptered)
                    continue;

                UltraListViewItem item = this.lstTemplateColumns.Items.Add(column.Key, column.Key);
                // A template with no band yet gets every column prechecked. For example, with
                // columns A and B and nothing existing, EditorsToGenerate returns [A, B].
                // Otherwise only columns that already have a cell proxy are checked.
                if (this.template.Band == null || this.existingControls.Contains(column.Key))
                {
                    item.CheckState = CheckState.Checked;
                }
            }

            // Add the columns to the tree
            Appearance boldAppearance = new Appearance();
            boldAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            UltraTreeNode prevNode = null;
            string key = string.Empty;
            // Parent bands are ordered root first and exclude the selected band itself.
            List<UltraGridBand> parentBands = this.ParentBands;
            for (int i = 0; i < parentBands.Count; i++)
            {
                UltraGridBand band = parentBands[i];

                // Builds a dotted path key. For parents Customers then Orders, the band node keys
                // are "Customers." and "Customers.Orders.", and a column key is
                // "Customers.Orders.OrderID".
                key += band.Key + ".";

                if (i == 0)
                {
                    prevNode = this.utrParentColumns.Nodes.Add(key, band.Key);
                }
                else
                {
                    // Each parent band's node is added after the previous band's columns, so it
                    // becomes that node's last child. The sibling-then-child walk in
                    // LabelsToGenerate and LabelsToRemove relies on this.
                    prevNode = prevNode.Nodes.Add(key, band.Key);
                }

                // Band nodes are bold, cannot be selected and use the standard style, so they
                // carry no checkbox even though the tree's override makes nodes checkboxes.
                prevNode.Override.NodeAppearance = boldAppearance;
                prevNode.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
                prevNode.Tag = "Band";
                prevNode.Override.NodeStyle = NodeStyle.Standard;

                foreach (UltraGridColumn column in band.Columns)
                {
                    // Skip chaptered columns.
                    if (column.IsChaptered)
                        continue;

                    // Add the child columns...
                    string childKey = key + column.Key;
                    UltraTreeNode childNode = prevNode.Nodes.Add(childKey, column.Key);

                    // The path key is checked against existingControls, so a label already
                    // generated for this parent column starts out checked.
                    if (this.existingControls.Contains(childKey))
                    {
                        childNode.CheckedState = CheckState.Checked;
                    }
                    else
                    {
                        childNode.CheckedState = CheckState.Unchecked;
                    }
                }
            }

            this.utrParentColumns.ExpandAll();
        }

        /// <summary>
        /// Walks every control nested under hostControl. A cell proxy contributes its ColumnKey. A
        /// label contributes a binding member only when a binding targets the template and its
        /// member equals the label's Tag text.
        /// </summary>
        private void RefreshColumnListsHelper(Control hostControl, UltraGridRowEditTemplate template)
        {
            foreach (Control control in hostControl.Controls)
            {
                // if its a cell proxy, we need to get the column key from the proxy itself
                UltraGridCellProxy cellProxy = control as UltraGridCellProxy;
                if (cellProxy != null)
                {
                    this.existingControls.Add(cellProxy.ColumnKey);
                }
                else
                {
                    // if this is an UltraLabel, we need to get the column key from the tag
                    UltraLabel label = control as UltraLabel;
                    if (label != null)
                    {
                        for (int i = 0; i < label.DataBindings.Count; i++)
                        {
                            Binding binding = label.DataBindings[i];
                            if (binding.DataSource == template)
                            {
                                if (binding.BindingMemberInfo.BindingMember == label.Tag.ToString())
                                {
                                    this.existingControls.Add(binding.BindingMemberInfo.BindingMember);
                                    // Only the first matching binding per label is recorded.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Recurses into every control, so proxies and labels inside panels or other
                // containers are found too.
                this.RefreshColumnListsHelper(control, template);
            }
        }

        /// <summary>
        /// Designer layout. It wires grid selection, band selection, the Back/Next/Finish clicks
        /// and tab changes to their handlers. It also gives Finish a DialogResult of OK and makes
        /// Cancel the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lstGrids = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblGridSelection = new Infragistics.Win.Misc.UltraLabel();
            this.utrBands = new Infragistics.Win.UltraWinTree.UltraTree();
            this.lblStep1Description = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFields = new System.Windows.Forms.Panel();
            this.lstTemplateColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblTemplateBand = new Infragistics.Win.Misc.UltraLabel();
            this.lblFieldsDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblFieldsHeader = new Infragistics.Win.Misc.UltraLabel();
            this.pnlAdditionalLabels = new System.Windows.Forms.Panel();
            this.utrParentColumns = new Infragistics.Win.UltraWinTree.UltraTree();
            this.lblParentColumnsHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblAdditionalLabelsDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblAdditionalLabelsHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblStep2Description = new Infragistics.Win.Misc.UltraLabel();
            this.btnFinish = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.btnBack = new Infragistics.Win.Misc.UltraButton();
            this.chkGenerateCancel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkGenerateOk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.lblBandSelection = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstGrids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utrBands)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTemplateColumns)).BeginInit();
            this.pnlAdditionalLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utrParentColumns)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
            this.tabWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.splitContainer2);
            this.ultraTabPageControl1.Controls.Add(this.lblStep1Description);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(520, 350);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 39);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.lstGrids);
            this.splitContainer2.Panel1.Controls.Add(this.lblGridSelection);
            this.splitContainer2.Panel2.Controls.Add(this.utrBands);
            this.splitContainer2.Panel2.Controls.Add(this.lblBandSelection);
            this.splitContainer2.Size = new System.Drawing.Size(520, 311);
            this.splitContainer2.SplitterDistance = 257;
            this.splitContainer2.TabIndex = 10;
            // 
            // lstGrids
            // 
            this.lstGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstGrids.ItemSettings.HideSelection = false;
            this.lstGrids.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lstGrids.Location = new System.Drawing.Point(0, 60);
            this.lstGrids.Name = "lstGrids";
            this.lstGrids.Size = new System.Drawing.Size(257, 251);
            this.lstGrids.TabIndex = 8;
            this.lstGrids.Text = "ultraListView1";
            this.lstGrids.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstGrids.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.lstGrids.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lstGrids_ItemSelectionChanged);
            // 
            // lblGridSelection
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lblGridSelection.Appearance = appearance1;
            this.lblGridSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGridSelection.Location = new System.Drawing.Point(0, 0);
            this.lblGridSelection.Name = "lblGridSelection";
            this.lblGridSelection.Size = new System.Drawing.Size(257, 60);
            this.lblGridSelection.TabIndex = 9;
            this.lblGridSelection.Text = "UltraGrid";
            // 
            // utrBands
            // 
            this.utrBands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utrBands.HideSelection = false;
            this.utrBands.Location = new System.Drawing.Point(0, 60);
            this.utrBands.Name = "utrBands";
            this.utrBands.Size = new System.Drawing.Size(259, 251);
            this.utrBands.TabIndex = 10;
            this.utrBands.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utrBands_AfterSelect);
            // 
            // lblStep1Description
            // 
            appearance2.FontData.SizeInPoints = 10F;
            this.lblStep1Description.Appearance = appearance2;
            this.lblStep1Description.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStep1Description.Location = new System.Drawing.Point(0, 0);
            this.lblStep1Description.Name = "lblStep1Description";
            this.lblStep1Description.Size = new System.Drawing.Size(520, 39);
            this.lblStep1Description.TabIndex = 7;
            this.lblStep1Description.Text = "Choose the Grid and Band with which the RowEditTemplate should be associated";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.splitContainer1);
            this.ultraTabPageControl2.Controls.Add(this.lblStep2Description);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(520, 350);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 53);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.pnlFields);
            this.splitContainer1.Panel2.Controls.Add(this.pnlAdditionalLabels);
            this.splitContainer1.Size = new System.Drawing.Size(520, 297);
            this.splitContainer1.SplitterDistance = 248;
            this.splitContainer1.TabIndex = 10;
            // 
            // pnlFields
            // 
            this.pnlFields.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.pnlFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFields.Controls.Add(this.lstTemplateColumns);
            this.pnlFields.Controls.Add(this.lblTemplateBand);
            this.pnlFields.Controls.Add(this.lblFieldsDescription);
            this.pnlFields.Controls.Add(this.lblFieldsHeader);
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFields.Location = new System.Drawing.Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(248, 297);
            this.pnlFields.TabIndex = 5;
            // 
            // lstTemplateColumns
            // 
            this.lstTemplateColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTemplateColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lstTemplateColumns.Location = new System.Drawing.Point(5, 100);
            this.lstTemplateColumns.Name = "lstTemplateColumns";
            this.lstTemplateColumns.Size = new System.Drawing.Size(236, 192);
            this.lstTemplateColumns.TabIndex = 0;
            this.lstTemplateColumns.Text = "ultraListView1";
            this.lstTemplateColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstTemplateColumns.ViewSettingsIcons.ImageSize = new System.Drawing.Size(0, 0);
            this.lstTemplateColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lstTemplateColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // lblTemplateBand
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Bottom";
            this.lblTemplateBand.Appearance = appearance3;
            this.lblTemplateBand.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTemplateBand.Location = new System.Drawing.Point(0, 74);
            this.lblTemplateBand.Name = "lblTemplateBand";
            this.lblTemplateBand.Size = new System.Drawing.Size(246, 18);
            this.lblTemplateBand.TabIndex = 4;
            this.lblTemplateBand.Text = "<Band Key>";
            // 
            // lblFieldsDescription
            // 
            this.lblFieldsDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFieldsDescription.Location = new System.Drawing.Point(0, 17);
            this.lblFieldsDescription.Name = "lblFieldsDescription";
            this.lblFieldsDescription.Size = new System.Drawing.Size(246, 57);
            this.lblFieldsDescription.TabIndex = 3;
            this.lblFieldsDescription.Text = "UltraGridCellProxy and UltraLabel controls will be generated for the columns you select below.  Unchecking columns will remove the generated pair.";
            // 
            // lblFieldsHeader
            // 
            appearance4.FontData.BoldAsString = "True";
            this.lblFieldsHeader.Appearance = appearance4;
            this.lblFieldsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFieldsHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFieldsHeader.Name = "lblFieldsHeader";
            this.lblFieldsHeader.Size = new System.Drawing.Size(246, 17);
            this.lblFieldsHeader.TabIndex = 3;
            this.lblFieldsHeader.Text = "Fields";
            // 
            // pnlAdditionalLabels
            // 
            this.pnlAdditionalLabels.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlAdditionalLabels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAdditionalLabels.Controls.Add(this.utrParentColumns);
            this.pnlAdditionalLabels.Controls.Add(this.lblParentColumnsHeader);
            this.pnlAdditionalLabels.Controls.Add(this.lblAdditionalLabelsDescription);
            this.pnlAdditionalLabels.Controls.Add(this.lblAdditionalLabelsHeader);
            this.pnlAdditionalLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalLabels.Location = new System.Drawing.Point(0, 0);
            this.pnlAdditionalLabels.Name = "pnlAdditionalLabels";
            this.pnlAdditionalLabels.Size = new System.Drawing.Size(268, 297);
            this.pnlAdditionalLabels.TabIndex = 7;
            // 
            // utrParentColumns
            // 
            this.utrParentColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utrParentColumns.Location = new System.Drawing.Point(5, 100);
            this.utrParentColumns.Name = "utrParentColumns";
            override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.utrParentColumns.Override = override1;
            this.utrParentColumns.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.None;
            this.utrParentColumns.Size = new System.Drawing.Size(256, 192);
            this.utrParentColumns.TabIndex = 4;
            // 
            // lblParentColumnsHeader
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Bottom";
            this.lblParentColumnsHeader.Appearance = appearance5;
            this.lblParentColumnsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParentColumnsHeader.Location = new System.Drawing.Point(0, 74);
            this.lblParentColumnsHeader.Name = "lblParentColumnsHeader";
            this.lblParentColumnsHeader.Size = new System.Drawing.Size(266, 18);
            this.lblParentColumnsHeader.TabIndex = 7;
            this.lblParentColumnsHeader.Text = "Available Columns (from Parent Bands)";
            // 
            // lblAdditionalLabelsDescription
            // 
            this.lblAdditionalLabelsDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAdditionalLabelsDescription.Location = new System.Drawing.Point(0, 17);
            this.lblAdditionalLabelsDescription.Name = "lblAdditionalLabelsDescription";
            this.lblAdditionalLabelsDescription.Size = new System.Drawing.Size(266, 57);
            this.lblAdditionalLabelsDescription.TabIndex = 6;
            this.lblAdditionalLabelsDescription.Text = "UltraLabels will be generated for each of the columns you select below";
            // 
            // lblAdditionalLabelsHeader
            // 
            appearance6.FontData.BoldAsString = "True";
            this.lblAdditionalLabelsHeader.Appearance = appearance6;
            this.lblAdditionalLabelsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAdditionalLabelsHeader.Location = new System.Drawing.Point(0, 0);
            this.lblAdditionalLabelsHeader.Name = "lblAdditionalLabelsHeader";
            this.lblAdditionalLabelsHeader.Size = new System.Drawing.Size(266, 17);
            this.lblAdditionalLabelsHeader.TabIndex = 5;
            this.lblAdditionalLabelsHeader.Text = "Additional Labels";
            // 
            // lblStep2Description
            // 
            appearance7.FontData.SizeInPoints = 10F;
            this.lblStep2Description.Appearance = appearance7;
            this.lblStep2Description.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStep2Description.Location = new System.Drawing.Point(0, 0);
            this.lblStep2Description.Name = "lblStep2Description";
            this.lblStep2Description.Size = new System.Drawing.Size(520, 53);
            this.lblStep2Description.TabIndex = 9;
            this.lblStep2Description.Text = "This wizard will generate a default layout based on the columns you select below.  Once generated, you can customize the layout using the standard Windows Forms design surface.";
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(352, 16);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 15;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "&Cancel";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.btnBack);
            this.pnlFooter.Controls.Add(this.chkGenerateCancel);
            this.pnlFooter.Controls.Add(this.chkGenerateOk);
            this.pnlFooter.Controls.Add(this.btnFinish);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 350);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(10);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(520, 54);
            this.pnlFooter.TabIndex = 8;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(352, 16);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 17;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(275, 16);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 17;
            this.btnBack.Text = "< Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // chkGenerateCancel
            // 
            this.chkGenerateCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGenerateCancel.Checked = true;
            this.chkGenerateCancel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGenerateCancel.Location = new System.Drawing.Point(6, 25);
            this.chkGenerateCancel.Name = "chkGenerateCancel";
            this.chkGenerateCancel.Size = new System.Drawing.Size(300, 23);
            this.chkGenerateCancel.TabIndex = 14;
            this.chkGenerateCancel.Text = "Generate Cancel Button";
            // 
            // chkGenerateOk
            // 
            this.chkGenerateOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGenerateOk.Checked = true;
            this.chkGenerateOk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGenerateOk.Location = new System.Drawing.Point(6, 6);
            this.chkGenerateOk.Margin = new System.Windows.Forms.Padding(0);
            this.chkGenerateOk.Name = "chkGenerateOk";
            this.chkGenerateOk.Size = new System.Drawing.Size(300, 26);
            this.chkGenerateOk.TabIndex = 14;
            this.chkGenerateOk.Text = "Generate OK Button";
            // 
            // tabWizard
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.tabWizard.Appearance = appearance8;
            this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl2);
            this.tabWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWizard.Location = new System.Drawing.Point(0, 0);
            this.tabWizard.Margin = new System.Windows.Forms.Padding(10);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabWizard.Size = new System.Drawing.Size(520, 350);
            this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabWizard.TabIndex = 9;
            ultraTab1.Key = "Step 1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Step 1";
            ultraTab2.Key = "Step 2";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Step 2";
            this.tabWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabWizard.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabWizard_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(520, 350);
            // 
            // lblBandSelection
            // 
            this.lblBandSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBandSelection.Location = new System.Drawing.Point(0, 0);
            this.lblBandSelection.Name = "lblBandSelection";
            this.lblBandSelection.Size = new System.Drawing.Size(259, 60);
            this.lblBandSelection.TabIndex = 11;
            this.lblBandSelection.TabStop = true;
            this.lblBandSelection.Value = "<p style=\"text-align:Center;\"><span style=\"font-weight:bold; font-size:+2pt;\">Band</span></p><p>Bolded bands already have a template associated with them</p>";
            // 
            // UltraGridRowEditTemplateWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 404);
            this.Controls.Add(this.tabWizard);
            this.Controls.Add(this.pnlFooter);
            this.Name = "UltraGridRowEditTemplateWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "UltraGridRowEditTemplate Wizard";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstGrids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utrBands)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTemplateColumns)).EndInit();
            this.pnlAdditionalLabels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utrParentColumns)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion // Private Methods

        #region Properties

        /// <summary>
        /// A single bold Appearance is created lazily and shared by every bolded band node.
        /// </summary>
        private Appearance BandWithTemplateAppearance
        {
            get
            {
                if (this.bandWithTemplateAppearance == null)
                {
                    this.bandWithTemplateAppearance = new Appearance();
                    this.bandWithTemplateAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                }

                return this.bandWithTemplateAppearance;
            }
        }

        /// <summary>
        /// Returns keys that are checked but have no editor yet. For example, with existing {A} and
        /// A and B checked, it returns [B].
        /// </summary>
        internal List<string> EditorsToGenerate
        {
            get
            {
                List<string> editorsToGenerate = new List<string>();

                // Create editors for checked items
                foreach (UltraListViewItem item in this.lstTemplateColumns.Items)
                {
                    // Determine if we've already created an editor
                    if (!this.existingControls.Contains(item.Key) && item.CheckState == CheckState.Checked)
                    {
                        editorsToGenerate.Add(item.Key);
                    }
                }

                return editorsToGenerate;
            }
        }

        /// <summary>
        /// Returns keys that have an editor but are now unchecked. For example, with existing {A,
        /// B} and A unchecked, it returns [A].
        /// </summary>
        internal List<string> EditorsToRemove
        {
            get
            {
                List<string> editorsToRemove = new List<string>();

                // Remove editors for non-checked items
                foreach (UltraListViewItem item in this.lstTemplateColumns.Items)
                {
                    // Determine if we've already created an editor
                    if (this.existingControls.Contains(item.Key) && item.CheckState == CheckState.Unchecked)
                    {
                        editorsToRemove.Add(item.Key);
                    }
                }

                return editorsToRemove;
            }
        }

        /// <summary>
        /// Returns the dotted paths of checked parent columns that have no label in the template
        /// yet. Band nodes use keys ending in a dot, so they add nothing unless such a key is in
        /// existingControls.
        /// </summary>
        internal List<string> LabelsToGenerate
        {
            get
            {
                List<string> labelsToGenerate = new List<string>();

                if (this.utrParentColumns.Nodes.Count == 0)
                {
                    return labelsToGenerate;
                }

                UltraTreeNode node = this.utrParentColumns.Nodes[0];

                while (node != null)
                {
                    if (node.CheckedState == CheckState.Checked)
                    {
                        if (!this.existingControls.Contains(node.Key))
                        {
                            labelsToGenerate.Add(node.Key);
                        }
                    }

                    // Moves to the next sibling first, and descends only from the last sibling.
                    // Every node is reached only because each band node is the last child of its
                    // parent.
                    if (node.HasSibling(NodePosition.Next))
                    {
                        node = node.GetSibling(NodePosition.Next);
                        continue;
                    }

                    // no more siblings, move on to the first child node
                    else if (node.HasNodes)
                    {
                        node = node.Nodes[0];
                        continue;
                    }

                    // The last column of the deepest band has no next sibling and no children, so
                    // the walk ends there.
                    break;
                }

                return labelsToGenerate;
            }
        }

        /// <summary>
        /// Mirrors LabelsToGenerate: returns paths whose label exists in the template but whose
        /// node is now unchecked.
        /// </summary>
        internal List<string> LabelsToRemove
        {
            get
            {
                List<string> labelsToRemove = new List<string>();

                if (this.utrParentColumns.Nodes.Count == 0)
                {
                    return labelsToRemove;
                }

                UltraTreeNode node = this.utrParentColumns.Nodes[0];

                while (node != null)
                {
                    if (node.CheckedState == CheckState.Unchecked)
                    {
                        if (this.existingControls.Contains(node.Key))
                        {
                            labelsToRemove.Add(node.Key);
                        }
                    }

                    if (node.HasSibling(NodePosition.Next))
                    {
                        node = node.GetSibling(NodePosition.Next);
                        continue;
                    }

                    // no more siblings, move on to the first child node
                    else if (node.HasNodes)
                    {
                        node = node.Nodes[0];
                        continue;
                    }

                    break;
                }

                return labelsToRemove;
            }
        }

        /// <summary>
        /// Walks up from the selected band, inserting at the front. Details under Orders under
        /// Customers gives [Customers, Orders], and a root band gives an empty list.
        /// </summary>
        private List<UltraGridBand> ParentBands
        {
            get
            {
                List<UltraGridBand> bands = new List<UltraGridBand>();
                UltraGridBand band = this.utrBands.SelectedNodes.Count > 0 ? this.utrBands.SelectedNodes[0].Tag as UltraGridBand : null;
                if (band != null)
                {
                    UltraGridBand parent = band.ParentBand;
                    while (parent != null)
                    {
                        bands.Insert(0, parent);

                        parent = parent.ParentBand;
                    }
                }
                return bands;
            }
        }

        /// <summary>
        /// True only when the box is checked and was left enabled, meaning the template had no
        /// cancel button.
        /// </summary>
        internal bool ShouldCreateCancel
        {
            get
            {
                return this.chkGenerateCancel.Checked && this.chkGenerateCancel.Enabled;
            }
        }

        /// <summary>
        /// True only when the box is checked and was left enabled, meaning the template had no
        /// accept button.
        /// </summary>
        internal bool ShouldCreateOk
        {
            get
            {
                return this.chkGenerateOk.Checked && this.chkGenerateOk.Enabled;
            }
        }

        #endregion // Properties

        #region Event Handlers

        /// <summary>
        /// Back only has an effect on step 2.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            switch (this.tabWizard.SelectedTab.Key)
            {
                case "Step 1":
                    break;
                case "Step 2":
                    this.tabWizard.Tabs["Step 1"].Selected = true;
                    break;
            }
        }

        /// <summary>
        /// Detaches the template from its old band before attaching it to the selected one, so two
        /// bands never point to it at once. With no band selected, the dialog still closes with OK
        /// and assigns nothing.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            UltraGridBand band = this.utrBands.SelectedNodes.Count > 0 ? this.utrBands.SelectedNodes[0].Tag as UltraGridBand : null;
            if (band != null)
            {
                if (this.template.Band != null && this.template.Band != band)
                {
                    this.template.Band.RowEditTemplate = null;
                }

                band.RowEditTemplate = this.template;
            }

            this.DialogResult = DialogResult.OK;

            this.Close();
        }
        
        /// <summary>
        /// Next only has an effect on step 1.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (this.tabWizard.SelectedTab.Key)
            {
                case "Step 1":
                    this.tabWizard.Tabs["Step 2"].Selected = true;
                    break;
                case "Step 2":
                    break;
            }
        }

        /// <summary>
        /// Each new grid selection rebuilds the band tree and reselects the template's band if that
        /// grid contains it.
        /// </summary>
        private void lstGrids_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            this.PopulateBandList();
        }

        /// <summary>
        /// Every entry into step 2 rebuilds both lists from the template. Check changes made before
        /// pressing Back are therefore discarded on return.
        /// </summary>
        private void tabWizard_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            this.EnableButtons();

            if(e.Tab.Key == "Step 2")
            {
                this.RefreshColumnLists();

                UltraGridBand band = this.utrBands.SelectedNodes.Count > 0 ? this.utrBands.SelectedNodes[0].Tag as UltraGridBand : null;
                if (band != null)
                {
                    this.lblTemplateBand.Text = band.Key;
                }
                else
                {
                    this.lblTemplateBand.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Selecting a band is what enables Next on step 1.
        /// </summary>
        private void utrBands_AfterSelect(object sender, SelectEventArgs e)
        {
            this.EnableButtons();
        }
        #endregion // Event Handlers
    }
    #endregion // UltraGridRowEditTemplateWizard Class
}
