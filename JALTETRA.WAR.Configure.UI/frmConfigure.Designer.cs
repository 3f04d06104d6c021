namespace JALTETRA.WAR.Configure.UI
{
    partial class frmConfigure
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Schedule Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Last Run");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Frequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 3");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Frequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Send To IP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Port");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 3", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Script");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status Details");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 4");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 4", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PSParameter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn195 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DataType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn196 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Key");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand6 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Frequency");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Send To IP");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Port");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand7 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 3");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand8 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 4");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PSParameter");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DataType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Key");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Script");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn78 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Status Details");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn79 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn80 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn81 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Schedule Time");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn82 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Last Run");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn83 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Status");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn84 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Frequency");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItem ultraListViewSubItem13 = new Infragistics.Win.UltraWinListView.UltraListViewSubItem("ss", null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("ss", new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
            ultraListViewSubItem13,
            null,
            null,
            null}, null);
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn12 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn13 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn14 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 2");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn15 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 3");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigure));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("rbPowerShellScripts");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Schedule");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckUncheck");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Connect");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunNow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewDetails");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Schedule");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Apply");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunNow");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Connect");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewDetails");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewPSDetails");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckUncheck");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Schedule");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckUncheck");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunNow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewDetails");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup20 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup21 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.grdSchedules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.UDS_SCH = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtScriptDetails = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraExplorerBarContainerControl9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtSyslogDetails1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtParameters = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UltContainerCtrl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtDetails = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtSelected = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.lvwPSC = new Infragistics.Win.UltraWinListView.UltraListView();
            this.imgSmall = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imgLarge = new System.Windows.Forms.ImageList(this.components);
            this.frmConfigure_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraExplorerBar5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.splitter7 = new System.Windows.Forms.Splitter();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.splitter6 = new System.Windows.Forms.Splitter();
            this.pnlScriptDetails = new System.Windows.Forms.Panel();
            this.ultExpBarDetails = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pnlScripts = new System.Windows.Forms.Panel();
            this.EBScripts = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtSMFPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._frmConfigure_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmConfigure_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmConfigure_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmConfigure_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDS_SCH)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScriptDetails)).BeginInit();
            this.ultraExplorerBarContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyslogDetails1)).BeginInit();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtParameters)).BeginInit();
            this.UltContainerCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetails)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelected)).BeginInit();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvwPSC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.frmConfigure_Fill_Panel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar5)).BeginInit();
            this.ultraExplorerBar5.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.pnlScriptDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultExpBarDetails)).BeginInit();
            this.ultExpBarDetails.SuspendLayout();
            this.pnlScripts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EBScripts)).BeginInit();
            this.EBScripts.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMFPath)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraExplorerBarContainerControl8.Controls.Add(this.grdSchedules);
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point(12, 35);
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size(165, 368);
            this.ultraExplorerBarContainerControl8.TabIndex = 1;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.grdSchedules, "PopupMenuTool2");
            // 
            // grdSchedules
            // 
            this.grdSchedules.DataSource = this.UDS_SCH;
            appearance1.BackColor = System.Drawing.Color.AliceBlue;
            appearance1.BackColor2 = System.Drawing.Color.LightCyan;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdSchedules.DisplayLayout.Appearance = appearance1;
            this.grdSchedules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn155.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn155.Header.VisiblePosition = 0;
            ultraGridColumn155.Width = 9;
            ultraGridColumn156.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn156.Header.VisiblePosition = 1;
            ultraGridColumn156.Width = 49;
            ultraGridColumn157.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn157.Header.VisiblePosition = 2;
            ultraGridColumn157.Width = 36;
            ultraGridColumn158.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn158.Header.VisiblePosition = 4;
            ultraGridColumn158.Width = 14;
            ultraGridColumn159.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn159.Header.VisiblePosition = 5;
            ultraGridColumn159.Width = 17;
            ultraGridColumn160.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn160.Header.VisiblePosition = 3;
            ultraGridColumn160.Width = 19;
            ultraGridColumn161.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn161.Header.VisiblePosition = 6;
            ultraGridColumn164.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn164.Header.VisiblePosition = 7;
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn164});
            ultraGridBand13.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            ultraGridColumn162.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn162.Header.VisiblePosition = 0;
            ultraGridColumn162.Width = 68;
            ultraGridColumn163.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn163.Header.VisiblePosition = 1;
            ultraGridColumn163.Width = 29;
            ultraGridColumn185.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn185.Header.VisiblePosition = 2;
            ultraGridColumn185.Width = 50;
            ultraGridColumn188.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn188.Header.VisiblePosition = 3;
            ultraGridColumn188.Width = 164;
            ultraGridBand14.Columns.AddRange(new object[] {
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn185,
            ultraGridColumn188});
            ultraGridBand14.Hidden = true;
            ultraGridBand15.ColHeadersVisible = false;
            ultraGridColumn186.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn186.Header.VisiblePosition = 0;
            ultraGridColumn186.MinWidth = 20;
            ultraGridColumn186.Width = 34;
            ultraGridColumn187.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn187.Header.VisiblePosition = 1;
            ultraGridColumn187.Width = 91;
            ultraGridColumn192.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn192.Header.VisiblePosition = 2;
            ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn192});
            ultraGridColumn193.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn193.Header.Caption = "Parameter";
            ultraGridColumn193.Header.VisiblePosition = 0;
            ultraGridColumn193.Width = 32;
            ultraGridColumn194.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn194.Header.VisiblePosition = 1;
            ultraGridColumn194.Width = 131;
            ultraGridColumn195.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn195.Header.VisiblePosition = 2;
            ultraGridColumn195.MinWidth = 1;
            ultraGridColumn195.Width = 15;
            ultraGridColumn196.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn196.Header.VisiblePosition = 3;
            ultraGridBand16.Columns.AddRange(new object[] {
            ultraGridColumn193,
            ultraGridColumn194,
            ultraGridColumn195,
            ultraGridColumn196});
            ultraGridBand16.Hidden = true;
            this.grdSchedules.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.grdSchedules.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.grdSchedules.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.grdSchedules.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.grdSchedules.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.grdSchedules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.LightSkyBlue;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.grdSchedules.DisplayLayout.Override.HeaderAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance4.BackColor2 = System.Drawing.Color.LightCyan;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdSchedules.DisplayLayout.Override.RowAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdSchedules.DisplayLayout.Override.RowSelectorAppearance = appearance5;
            this.grdSchedules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.Color.SteelBlue;
            appearance6.BackColor2 = System.Drawing.Color.SkyBlue;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.grdSchedules.DisplayLayout.Override.SelectedRowAppearance = appearance6;
            this.grdSchedules.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grdSchedules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSchedules.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdSchedules.Location = new System.Drawing.Point(0, 0);
            this.grdSchedules.Name = "grdSchedules";
            this.grdSchedules.Size = new System.Drawing.Size(165, 368);
            this.grdSchedules.TabIndex = 37;
            this.grdSchedules.Click += new System.EventHandler(this.grdSchedules_Click);
            // 
            // UDS_SCH
            // 
            ultraDataBand6.Columns.AddRange(new object[] {
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72});
            ultraDataBand6.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataBand8.Columns.AddRange(new object[] {
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76});
            ultraDataBand8.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataBand7.ChildBands.AddRange(new object[] {
            ultraDataBand8});
            ultraDataBand7.Columns.AddRange(new object[] {
            ultraDataColumn77,
            ultraDataColumn78});
            ultraDataBand7.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.UDS_SCH.Band.ChildBands.AddRange(new object[] {
            ultraDataBand6,
            ultraDataBand7});
            this.UDS_SCH.Band.Columns.AddRange(new object[] {
            ultraDataColumn79,
            ultraDataColumn80,
            ultraDataColumn81,
            ultraDataColumn82,
            ultraDataColumn83,
            ultraDataColumn84});
            this.UDS_SCH.Band.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.UDS_SCH.ReadOnly = true;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraExplorerBarContainerControl3.Controls.Add(this.txtScriptDetails);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(12, 35);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(158, 110);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            // 
            // txtScriptDetails
            // 
            appearance7.BackColor = System.Drawing.Color.AliceBlue;
            appearance7.BackColor2 = System.Drawing.Color.LightCyan;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtScriptDetails.Appearance = appearance7;
            this.txtScriptDetails.BackColor = System.Drawing.Color.AliceBlue;
            this.txtScriptDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScriptDetails.Location = new System.Drawing.Point(0, 0);
            this.txtScriptDetails.Multiline = true;
            this.txtScriptDetails.Name = "txtScriptDetails";
            this.txtScriptDetails.ReadOnly = true;
            this.txtScriptDetails.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScriptDetails.Size = new System.Drawing.Size(158, 110);
            this.txtScriptDetails.TabIndex = 7;
            // 
            // ultraExplorerBarContainerControl9
            // 
            this.ultraExplorerBarContainerControl9.Controls.Add(this.txtSyslogDetails1);
            this.ultraExplorerBarContainerControl9.Location = new System.Drawing.Point(12, 183);
            this.ultraExplorerBarContainerControl9.Name = "ultraExplorerBarContainerControl9";
            this.ultraExplorerBarContainerControl9.Size = new System.Drawing.Size(158, 74);
            this.ultraExplorerBarContainerControl9.TabIndex = 3;
            // 
            // txtSyslogDetails1
            // 
            appearance8.BackColor = System.Drawing.Color.AliceBlue;
            appearance8.BackColor2 = System.Drawing.Color.LightCyan;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtSyslogDetails1.Appearance = appearance8;
            this.txtSyslogDetails1.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSyslogDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSyslogDetails1.Location = new System.Drawing.Point(0, 0);
            this.txtSyslogDetails1.Multiline = true;
            this.txtSyslogDetails1.Name = "txtSyslogDetails1";
            this.txtSyslogDetails1.ReadOnly = true;
            this.txtSyslogDetails1.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSyslogDetails1.Size = new System.Drawing.Size(158, 74);
            this.txtSyslogDetails1.TabIndex = 8;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.txtParameters);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(12, 295);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(158, 106);
            this.ultraExplorerBarContainerControl1.TabIndex = 4;
            // 
            // txtParameters
            // 
            appearance9.BackColor = System.Drawing.Color.AliceBlue;
            appearance9.BackColor2 = System.Drawing.Color.LightCyan;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtParameters.Appearance = appearance9;
            this.txtParameters.BackColor = System.Drawing.Color.AliceBlue;
            this.txtParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParameters.Location = new System.Drawing.Point(0, 0);
            this.txtParameters.Multiline = true;
            this.txtParameters.Name = "txtParameters";
            this.txtParameters.ReadOnly = true;
            this.txtParameters.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParameters.Size = new System.Drawing.Size(158, 106);
            this.txtParameters.TabIndex = 9;
            // 
            // UltContainerCtrl
            // 
            this.UltContainerCtrl.Controls.Add(this.txtDetails);
            this.UltContainerCtrl.Location = new System.Drawing.Point(12, 35);
            this.UltContainerCtrl.Name = "UltContainerCtrl";
            this.UltContainerCtrl.Size = new System.Drawing.Size(188, 162);
            this.UltContainerCtrl.TabIndex = 1;
            // 
            // txtDetails
            // 
            appearance10.BackColor = System.Drawing.Color.AliceBlue;
            appearance10.BackColor2 = System.Drawing.Color.LightCyan;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtDetails.Appearance = appearance10;
            this.txtDetails.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetails.Location = new System.Drawing.Point(0, 0);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(188, 162);
            this.txtDetails.TabIndex = 6;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraExplorerBarContainerControl2.Controls.Add(this.txtSelected);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(12, 235);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(188, 168);
            this.ultraExplorerBarContainerControl2.TabIndex = 2;
            // 
            // txtSelected
            // 
            appearance11.BackColor = System.Drawing.Color.AliceBlue;
            appearance11.BackColor2 = System.Drawing.Color.LightCyan;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtSelected.Appearance = appearance11;
            this.txtSelected.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSelected.Location = new System.Drawing.Point(0, 0);
            this.txtSelected.Multiline = true;
            this.txtSelected.Name = "txtSelected";
            this.txtSelected.ReadOnly = true;
            this.txtSelected.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSelected.Size = new System.Drawing.Size(188, 168);
            this.txtSelected.TabIndex = 6;
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraExplorerBarContainerControl7.Controls.Add(this.lvwPSC);
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(12, 35);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(170, 368);
            this.ultraExplorerBarContainerControl7.TabIndex = 1;
            // 
            // lvwPSC
            // 
            appearance12.BackColor = System.Drawing.Color.AliceBlue;
            appearance12.BackColor2 = System.Drawing.Color.LightCyan;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.lvwPSC.Appearance = appearance12;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.lvwPSC, "PopupMenuTool1");
            this.lvwPSC.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraListViewItem3.Key = "k1";
            this.lvwPSC.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem3});
            this.lvwPSC.ItemSettings.DefaultImage = global::JALTETRA.WAR.Configure.UI.Properties.Resources.windows_powershell_icon;
            this.lvwPSC.Location = new System.Drawing.Point(0, 0);
            this.lvwPSC.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.lvwPSC.Name = "lvwPSC";
            this.lvwPSC.Size = new System.Drawing.Size(170, 368);
            ultraListViewSubItemColumn12.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn13.Key = "SubItemColumn 1";
            ultraListViewSubItemColumn14.Key = "SubItemColumn 2";
            ultraListViewSubItemColumn15.Key = "SubItemColumn 3";
            this.lvwPSC.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn12,
            ultraListViewSubItemColumn13,
            ultraListViewSubItemColumn14,
            ultraListViewSubItemColumn15});
            this.lvwPSC.TabIndex = 1;
            this.lvwPSC.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvwPSC.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvwPSC.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvwPSC.ViewSettingsList.ImageList = this.imgSmall;
            this.lvwPSC.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvwPSC_ItemActivated);
            this.lvwPSC.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lvwPSC_ItemCheckStateChanged);
            // 
            // imgSmall
            // 
            this.imgSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmall.ImageStream")));
            this.imgSmall.TransparentColor = System.Drawing.Color.White;
            this.imgSmall.Images.SetKeyName(0, "windows_powershell_icon.ico");
            this.imgSmall.Images.SetKeyName(1, "error16.png");
            this.imgSmall.Images.SetKeyName(2, "02_Recycle_16.png");
            this.imgSmall.Images.SetKeyName(3, "1388527360_vlc.png");
            this.imgSmall.Images.SetKeyName(4, "1388527609_ktalkd.png");
            this.imgSmall.Images.SetKeyName(5, "1388527919_kappfinder.png");
            this.imgSmall.Images.SetKeyName(6, "1388528786_Recycle_bin.png");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListLarge = this.imgLarge;
            this.ultraToolbarsManager1.ImageListSmall = this.imgSmall;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            ribbonTab1.Caption = "Schedule Assessment";
            ribbonGroup1.Caption = "Assessment";
            buttonTool3.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.ImageOnly;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            ribbonGroup2.Caption = "Connect";
            controlContainerTool3.ControlName = "ultraGroupBox1";
            controlContainerTool3.InstanceProps.Width = 385;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool3,
            buttonTool5});
            ribbonGroup3.Caption = "Schedule";
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.ToolSpacing = 2;
            appearance13.Image = "Table Entry Add.png";
            buttonTool10.SharedProps.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = "Table Entry Add.png";
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance14;
            buttonTool10.SharedProps.Caption = "Schedule";
            appearance15.Image = "Administrator Security Check.png";
            buttonTool11.SharedProps.AppearancesLarge.Appearance = appearance15;
            buttonTool11.SharedProps.Caption = "Apply";
            appearance16.Image = 12;
            buttonTool12.SharedProps.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = 3;
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance17;
            buttonTool12.SharedProps.Caption = "Run now";
            controlContainerTool4.ControlName = "ultraGroupBox1";
            controlContainerTool4.SharedProps.Width = 385;
            appearance18.Image = 13;
            buttonTool13.SharedProps.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = 4;
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance19;
            buttonTool13.SharedProps.Caption = "Connect";
            buttonTool14.SharedProps.Caption = "E&xit";
            buttonTool14.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance20.Image = 15;
            buttonTool15.SharedProps.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = 6;
            buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance21;
            buttonTool15.SharedProps.Caption = "Delete";
            buttonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Del;
            appearance22.Image = 10;
            buttonTool16.SharedProps.AppearancesLarge.Appearance = appearance22;
            appearance23.Image = "Datasource List Refresh.png";
            buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance23;
            buttonTool16.SharedProps.Caption = "Refresh";
            buttonTool16.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            appearance24.Image = 14;
            buttonTool17.SharedProps.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = 5;
            buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance25;
            buttonTool17.SharedProps.Caption = "View Details";
            appearance26.Image = "Analysis.png";
            buttonTool18.SharedProps.AppearancesLarge.Appearance = appearance26;
            buttonTool18.SharedProps.Caption = "View Details";
            appearance27.Image = "Validation Check.png";
            buttonTool19.SharedProps.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = "Validation Check.png";
            buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance28;
            buttonTool19.SharedProps.Caption = "Select All";
            popupMenuTool1.SharedProps.Caption = "PopupMenuTool1";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21});
            popupMenuTool2.SharedProps.Caption = "PopupMenuTool2";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25});
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            controlContainerTool4,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            popupMenuTool1,
            popupMenuTool2});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // imgLarge
            // 
            this.imgLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLarge.ImageStream")));
            this.imgLarge.TransparentColor = System.Drawing.Color.White;
            this.imgLarge.Images.SetKeyName(0, "Table Entry Add.png");
            this.imgLarge.Images.SetKeyName(1, "Datasource Connect Add.png");
            this.imgLarge.Images.SetKeyName(2, "refresh_icon_1280x1024.ico");
            this.imgLarge.Images.SetKeyName(3, "Datasource Execute.png");
            this.imgLarge.Images.SetKeyName(4, "Arrow Sync.png");
            this.imgLarge.Images.SetKeyName(5, "Validation Check.png");
            this.imgLarge.Images.SetKeyName(6, "Datasource List Refresh.png");
            this.imgLarge.Images.SetKeyName(7, "Datasource List Delete.png");
            this.imgLarge.Images.SetKeyName(8, "Datasource List Question.png");
            this.imgLarge.Images.SetKeyName(9, "02_Recycle_48x48.png");
            this.imgLarge.Images.SetKeyName(10, "1388451661_arrow_cycle.png");
            this.imgLarge.Images.SetKeyName(11, "1388452072_knetworkconf.png");
            this.imgLarge.Images.SetKeyName(12, "1388527338_vlc.png");
            this.imgLarge.Images.SetKeyName(13, "1388527621_ktalkd.png");
            this.imgLarge.Images.SetKeyName(14, "1388527917_kappfinder.png");
            this.imgLarge.Images.SetKeyName(15, "1388528783_Recycle_bin.png");
            // 
            // frmConfigure_Fill_Panel
            // 
            this.frmConfigure_Fill_Panel.Controls.Add(this.panel2);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter7);
            this.frmConfigure_Fill_Panel.Controls.Add(this.pnlDetails);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter6);
            this.frmConfigure_Fill_Panel.Controls.Add(this.pnlScriptDetails);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter3);
            this.frmConfigure_Fill_Panel.Controls.Add(this.pnlScripts);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter2);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter5);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter4);
            this.frmConfigure_Fill_Panel.Controls.Add(this.panel4);
            this.frmConfigure_Fill_Panel.Controls.Add(this.splitter1);
            this.frmConfigure_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmConfigure_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmConfigure_Fill_Panel.Location = new System.Drawing.Point(4, 156);
            this.frmConfigure_Fill_Panel.Name = "frmConfigure_Fill_Panel";
            this.frmConfigure_Fill_Panel.Size = new System.Drawing.Size(792, 440);
            this.frmConfigure_Fill_Panel.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraExplorerBar5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(415, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(189, 409);
            this.panel2.TabIndex = 58;
            // 
            // ultraExplorerBar5
            // 
            appearance29.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraExplorerBar5.Appearance = appearance29;
            this.ultraExplorerBar5.Controls.Add(this.ultraExplorerBarContainerControl8);
            this.ultraExplorerBar5.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup15.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup15.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup15.Key = "Details";
            ultraExplorerBarGroup15.Settings.ContainerHeight = 368;
            ultraExplorerBarGroup15.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup15.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup15.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup15.Text = "Schedules";
            this.ultraExplorerBar5.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup15});
            this.ultraExplorerBar5.GroupSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar5.ItemSettings.Height = 18;
            this.ultraExplorerBar5.ItemSettings.Indent = 0;
            this.ultraExplorerBar5.ItemSettings.MaxLines = 2;
            this.ultraExplorerBar5.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar5.Margins.Bottom = 12;
            this.ultraExplorerBar5.Margins.Left = 12;
            this.ultraExplorerBar5.Margins.Right = 12;
            this.ultraExplorerBar5.Margins.Top = 12;
            this.ultraExplorerBar5.Name = "ultraExplorerBar5";
            this.ultraExplorerBar5.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Vertical;
            this.ultraExplorerBar5.ShowDefaultContextMenu = false;
            this.ultraExplorerBar5.Size = new System.Drawing.Size(189, 409);
            this.ultraExplorerBar5.TabIndex = 25;
            this.ultraExplorerBar5.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationBar;
            // 
            // splitter7
            // 
            this.splitter7.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter7.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter7.Location = new System.Drawing.Point(604, 3);
            this.splitter7.Name = "splitter7";
            this.splitter7.Size = new System.Drawing.Size(3, 409);
            this.splitter7.TabIndex = 57;
            this.splitter7.TabStop = false;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.ultraExplorerBar1);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetails.Location = new System.Drawing.Point(607, 3);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(182, 409);
            this.pnlDetails.TabIndex = 56;
            // 
            // ultraExplorerBar1
            // 
            appearance30.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ultraExplorerBar1.Appearance = appearance30;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl9);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup16.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup16.Settings.ContainerHeight = 110;
            ultraExplorerBarGroup16.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup16.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup16.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup16.Text = "Script Details";
            ultraExplorerBarGroup17.Container = this.ultraExplorerBarContainerControl9;
            ultraExplorerBarGroup17.Settings.ContainerHeight = 74;
            ultraExplorerBarGroup17.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup17.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup17.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup17.Text = "Data Transfer Mode";
            ultraExplorerBarGroup18.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup18.Settings.ContainerHeight = 106;
            ultraExplorerBarGroup18.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup18.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup18.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup18.Text = "Parameters";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup16,
            ultraExplorerBarGroup17,
            ultraExplorerBarGroup18});
            this.ultraExplorerBar1.GroupSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar1.ItemSettings.Height = 18;
            this.ultraExplorerBar1.ItemSettings.Indent = 0;
            this.ultraExplorerBar1.ItemSettings.MaxLines = 2;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Margins.Bottom = 12;
            this.ultraExplorerBar1.Margins.Left = 12;
            this.ultraExplorerBar1.Margins.Right = 12;
            this.ultraExplorerBar1.Margins.Top = 12;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Vertical;
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.Size = new System.Drawing.Size(182, 409);
            this.ultraExplorerBar1.TabIndex = 25;
            // 
            // splitter6
            // 
            this.splitter6.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter6.Location = new System.Drawing.Point(412, 3);
            this.splitter6.Name = "splitter6";
            this.splitter6.Size = new System.Drawing.Size(3, 409);
            this.splitter6.TabIndex = 53;
            this.splitter6.TabStop = false;
            // 
            // pnlScriptDetails
            // 
            this.pnlScriptDetails.Controls.Add(this.ultExpBarDetails);
            this.pnlScriptDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScriptDetails.Location = new System.Drawing.Point(200, 3);
            this.pnlScriptDetails.Name = "pnlScriptDetails";
            this.pnlScriptDetails.Size = new System.Drawing.Size(212, 409);
            this.pnlScriptDetails.TabIndex = 52;
            // 
            // ultExpBarDetails
            // 
            appearance31.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultExpBarDetails.Appearance = appearance31;
            this.ultExpBarDetails.Controls.Add(this.UltContainerCtrl);
            this.ultExpBarDetails.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.ultExpBarDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup19.Container = this.UltContainerCtrl;
            ultraExplorerBarGroup19.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup19.Key = "Details";
            ultraExplorerBarGroup19.Settings.ContainerHeight = 162;
            ultraExplorerBarGroup19.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup19.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup19.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup19.Text = "Assessment Details";
            ultraExplorerBarGroup20.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup20.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup20.Key = "Selected Details";
            ultraExplorerBarGroup20.Settings.ContainerHeight = 168;
            ultraExplorerBarGroup20.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup20.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup20.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup20.Text = "Selected Assessments";
            this.ultExpBarDetails.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup19,
            ultraExplorerBarGroup20});
            this.ultExpBarDetails.GroupSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ultExpBarDetails.ItemSettings.Height = 18;
            this.ultExpBarDetails.ItemSettings.Indent = 0;
            this.ultExpBarDetails.ItemSettings.MaxLines = 2;
            this.ultExpBarDetails.Location = new System.Drawing.Point(0, 0);
            this.ultExpBarDetails.Margins.Bottom = 12;
            this.ultExpBarDetails.Margins.Left = 12;
            this.ultExpBarDetails.Margins.Right = 12;
            this.ultExpBarDetails.Margins.Top = 12;
            this.ultExpBarDetails.Name = "ultExpBarDetails";
            this.ultExpBarDetails.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Vertical;
            this.ultExpBarDetails.ShowDefaultContextMenu = false;
            this.ultExpBarDetails.Size = new System.Drawing.Size(212, 409);
            this.ultExpBarDetails.TabIndex = 23;
            this.ultExpBarDetails.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationBar;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter3.Location = new System.Drawing.Point(197, 3);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 409);
            this.splitter3.TabIndex = 51;
            this.splitter3.TabStop = false;
            // 
            // pnlScripts
            // 
            this.pnlScripts.Controls.Add(this.EBScripts);
            this.pnlScripts.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScripts.Location = new System.Drawing.Point(3, 3);
            this.pnlScripts.Name = "pnlScripts";
            this.pnlScripts.Size = new System.Drawing.Size(194, 409);
            this.pnlScripts.TabIndex = 48;
            // 
            // EBScripts
            // 
            appearance32.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.EBScripts.Appearance = appearance32;
            this.EBScripts.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.EBScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup21.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup21.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup21.Key = "Details";
            ultraExplorerBarGroup21.Settings.ContainerHeight = 368;
            ultraExplorerBarGroup21.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup21.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup21.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            ultraExplorerBarGroup21.Text = "Assessment";
            this.EBScripts.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup21});
            this.EBScripts.GroupSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.EBScripts.ItemSettings.Height = 18;
            this.EBScripts.ItemSettings.Indent = 0;
            this.EBScripts.ItemSettings.MaxLines = 2;
            this.EBScripts.Location = new System.Drawing.Point(0, 0);
            this.EBScripts.Margins.Bottom = 12;
            this.EBScripts.Margins.Left = 12;
            this.EBScripts.Margins.Right = 12;
            this.EBScripts.Margins.Top = 12;
            this.EBScripts.Name = "EBScripts";
            this.EBScripts.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Vertical;
            this.EBScripts.ShowDefaultContextMenu = false;
            this.EBScripts.Size = new System.Drawing.Size(194, 409);
            this.EBScripts.TabIndex = 24;
            this.EBScripts.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationBar;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(3, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(786, 3);
            this.splitter2.TabIndex = 47;
            this.splitter2.TabStop = false;
            // 
            // splitter5
            // 
            this.splitter5.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter5.Location = new System.Drawing.Point(789, 0);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(3, 412);
            this.splitter5.TabIndex = 45;
            this.splitter5.TabStop = false;
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Location = new System.Drawing.Point(3, 412);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(789, 3);
            this.splitter4.TabIndex = 44;
            this.splitter4.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ultStatusBar);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 415);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(789, 25);
            this.panel4.TabIndex = 43;
            // 
            // ultStatusBar
            // 
            appearance33.BackColor = System.Drawing.Color.LightBlue;
            appearance33.BackColor2 = System.Drawing.Color.LightCyan;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultStatusBar.Appearance = appearance33;
            this.ultStatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultStatusBar.Location = new System.Drawing.Point(0, 0);
            this.ultStatusBar.Name = "ultStatusBar";
            this.ultStatusBar.Size = new System.Drawing.Size(789, 25);
            this.ultStatusBar.TabIndex = 38;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.SteelBlue;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 440);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance34.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance34;
            this.ultraGroupBox1.Controls.Add(this.txtSMFPath);
            this.ultraGroupBox1.Location = new System.Drawing.Point(56, 131);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(385, 75);
            this.ultraGroupBox1.TabIndex = 5;
            this.ultraGroupBox1.Text = "Connect to Folder";
            // 
            // txtSMFPath
            // 
            this.txtSMFPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            appearance35.BackColor2 = System.Drawing.Color.White;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtSMFPath.Appearance = appearance35;
            this.txtSMFPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtSMFPath.Location = new System.Drawing.Point(6, 29);
            this.txtSMFPath.Name = "txtSMFPath";
            this.txtSMFPath.Size = new System.Drawing.Size(366, 21);
            this.txtSMFPath.TabIndex = 6;
            this.txtSMFPath.Text = @"C:\Program Files\Example Software, Inc\LT Auditor+\Security Management Framework\config\";
            // 
            // _frmConfigure_Toolbars_Dock_Area_Left
            // 
            this._frmConfigure_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmConfigure_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmConfigure_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmConfigure_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmConfigure_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._frmConfigure_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 156);
            this._frmConfigure_Toolbars_Dock_Area_Left.Name = "_frmConfigure_Toolbars_Dock_Area_Left";
            this._frmConfigure_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 440);
            this._frmConfigure_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmConfigure_Toolbars_Dock_Area_Right
            // 
            this._frmConfigure_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmConfigure_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmConfigure_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmConfigure_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmConfigure_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._frmConfigure_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(796, 156);
            this._frmConfigure_Toolbars_Dock_Area_Right.Name = "_frmConfigure_Toolbars_Dock_Area_Right";
            this._frmConfigure_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 440);
            this._frmConfigure_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmConfigure_Toolbars_Dock_Area_Top
            // 
            this._frmConfigure_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmConfigure_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmConfigure_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmConfigure_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmConfigure_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmConfigure_Toolbars_Dock_Area_Top.Name = "_frmConfigure_Toolbars_Dock_Area_Top";
            this._frmConfigure_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 156);
            this._frmConfigure_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmConfigure_Toolbars_Dock_Area_Bottom
            // 
            this._frmConfigure_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmConfigure_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmConfigure_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmConfigure_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmConfigure_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._frmConfigure_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 596);
            this._frmConfigure_Toolbars_Dock_Area_Bottom.Name = "_frmConfigure_Toolbars_Dock_Area_Bottom";
            this._frmConfigure_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 4);
            this._frmConfigure_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // frmConfigure
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.frmConfigure_Fill_Panel);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this._frmConfigure_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmConfigure_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmConfigure_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmConfigure_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfigure";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ultStatusBar.SetStatusBarText(this, "LT Auditor+ Windows Assessment");
            this.Text = "LT Auditor+ Windows Assessment";
            this.Load += new System.EventHandler(this.frmConfigure_Load);
            this.Shown += new System.EventHandler(this.frmConfigure_Shown);
            this.ultraExplorerBarContainerControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDS_SCH)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ultraExplorerBarContainerControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScriptDetails)).EndInit();
            this.ultraExplorerBarContainerControl9.ResumeLayout(false);
            this.ultraExplorerBarContainerControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyslogDetails1)).EndInit();
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtParameters)).EndInit();
            this.UltContainerCtrl.ResumeLayout(false);
            this.UltContainerCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetails)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelected)).EndInit();
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvwPSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.frmConfigure_Fill_Panel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar5)).EndInit();
            this.ultraExplorerBar5.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.pnlScriptDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultExpBarDetails)).EndInit();
            this.ultExpBarDetails.ResumeLayout(false);
            this.pnlScripts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EBScripts)).EndInit();
            this.EBScripts.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMFPath)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel frmConfigure_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmConfigure_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmConfigure_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmConfigure_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmConfigure_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imgLarge;
        private System.Windows.Forms.ImageList imgSmall;
        private Infragistics.Win.UltraWinListView.UltraListView lvwPSC;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDetails;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdSchedules;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultExpBarDetails;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl UltContainerCtrl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSelected;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultStatusBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Splitter splitter5;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private System.Windows.Forms.Panel pnlScripts;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar EBScripts;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        private System.Windows.Forms.Panel pnlScriptDetails;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splitter6;
        private System.Windows.Forms.Panel pnlDetails;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar5;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtScriptDetails;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSyslogDetails1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter7;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtParameters;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public Infragistics.Win.UltraWinDataSource.UltraDataSource UDS_SCH;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSMFPath;


    }
}
