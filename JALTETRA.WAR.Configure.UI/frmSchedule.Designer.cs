namespace JALTETRA.WAR.Configure.UI
{
    partial class frmSchedule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Days");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Days");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Frequency");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Frequency");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PSParameter", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("key");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PSParameter");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("key");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSchedule));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Details");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Action");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Details");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.dtpDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultCmbDayOfWeek = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultDSDays = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultCmbFrequency = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.DSFrequency = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultTCP_UDP = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.grdParameters = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.DSParameters = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultExpBarDetails = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.frmSchedule_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.imgLarge = new System.Windows.Forms.ImageList(this.components);
            this.imgSmall = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmSchedule_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmSchedule_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmSchedule_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmSchedule_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpsyslog = new System.Windows.Forms.GroupBox();
            this.ultOptDefault_Syslog = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultCmbDayOfWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultDSDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultCmbFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSFrequency)).BeginInit();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultTCP_UDP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultExpBarDetails)).BeginInit();
            this.ultExpBarDetails.SuspendLayout();
            this.frmSchedule_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.grpsyslog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultOptDefault_Syslog)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.dtpTime);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.dtpDate);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraLabel2);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraLabel4);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraLabel3);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultCmbDayOfWeek);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultCmbFrequency);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ultraLabel1);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(25, 44);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(421, 58);
            this.ultraExplorerBarContainerControl2.TabIndex = 0;
            // 
            // dtpTime
            // 
            this.dtpTime.CalendarForeColor = System.Drawing.Color.Khaki;
            this.dtpTime.CalendarMonthBackground = System.Drawing.Color.Khaki;
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTime.Location = new System.Drawing.Point(292, 0);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(123, 20);
            this.dtpTime.TabIndex = 1;
            // 
            // dtpDate
            // 
            appearance1.BackColor = System.Drawing.Color.Khaki;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dtpDate.Appearance = appearance1;
            this.dtpDate.BackColor = System.Drawing.Color.Khaki;
            this.dtpDate.DateTime = new System.DateTime(2014, 1, 11, 0, 0, 0, 0);
            this.dtpDate.Location = new System.Drawing.Point(292, 30);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(123, 21);
            this.dtpDate.TabIndex = 3;
            this.dtpDate.Value = new System.DateTime(2014, 1, 11, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 29);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(75, 22);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Day of Week :";
            // 
            // ultraLabel4
            // 
            appearance3.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.Location = new System.Drawing.Point(224, 29);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(62, 22);
            this.ultraLabel4.TabIndex = 1;
            this.ultraLabel4.Text = "Date :";
            // 
            // ultraLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.Location = new System.Drawing.Point(224, -1);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(62, 22);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Start Time :";
            // 
            // ultCmbDayOfWeek
            // 
            appearance5.BackColor = System.Drawing.Color.Khaki;
            appearance5.BackColor2 = System.Drawing.Color.White;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultCmbDayOfWeek.Appearance = appearance5;
            this.ultCmbDayOfWeek.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ultCmbDayOfWeek.DataMember = "Band 0";
            this.ultCmbDayOfWeek.DataSource = this.ultDSDays;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultCmbDayOfWeek.DisplayLayout.Appearance = appearance6;
            this.ultCmbDayOfWeek.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 104;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this.ultCmbDayOfWeek.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultCmbDayOfWeek.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultCmbDayOfWeek.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ultCmbDayOfWeek.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultCmbDayOfWeek.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.ultCmbDayOfWeek.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultCmbDayOfWeek.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.ultCmbDayOfWeek.DisplayLayout.MaxColScrollRegions = 1;
            this.ultCmbDayOfWeek.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultCmbDayOfWeek.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultCmbDayOfWeek.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.ultCmbDayOfWeek.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultCmbDayOfWeek.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.ultCmbDayOfWeek.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultCmbDayOfWeek.DisplayLayout.Override.CellAppearance = appearance13;
            this.ultCmbDayOfWeek.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultCmbDayOfWeek.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ultCmbDayOfWeek.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            this.ultCmbDayOfWeek.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.ultCmbDayOfWeek.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultCmbDayOfWeek.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.ultCmbDayOfWeek.DisplayLayout.Override.RowAppearance = appearance16;
            this.ultCmbDayOfWeek.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultCmbDayOfWeek.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.ultCmbDayOfWeek.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultCmbDayOfWeek.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultCmbDayOfWeek.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultCmbDayOfWeek.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.ultCmbDayOfWeek.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultCmbDayOfWeek.Location = new System.Drawing.Point(85, 29);
            this.ultCmbDayOfWeek.Name = "ultCmbDayOfWeek";
            this.ultCmbDayOfWeek.Size = new System.Drawing.Size(123, 22);
            this.ultCmbDayOfWeek.TabIndex = 2;
            // 
            // ultDSDays
            // 
            this.ultDSDays.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.ultDSDays.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Sunday"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Monday"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Tuesday"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Wednesday"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Thursday"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Friday"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Days")),
                        ((object)("Saturday"))})});
            // 
            // ultCmbFrequency
            // 
            appearance18.BackColor = System.Drawing.Color.Khaki;
            appearance18.BackColor2 = System.Drawing.Color.White;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.Color.Maroon;
            appearance18.BorderColor2 = System.Drawing.Color.White;
            this.ultCmbFrequency.Appearance = appearance18;
            this.ultCmbFrequency.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ultCmbFrequency.DataMember = "Band 0";
            this.ultCmbFrequency.DataSource = this.DSFrequency;
            this.ultCmbFrequency.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Width = 104;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2});
            this.ultCmbFrequency.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultCmbFrequency.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.ultCmbFrequency.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultCmbFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultCmbFrequency.Location = new System.Drawing.Point(85, -1);
            this.ultCmbFrequency.Name = "ultCmbFrequency";
            this.ultCmbFrequency.Size = new System.Drawing.Size(123, 22);
            this.ultCmbFrequency.TabIndex = 0;
            this.ultCmbFrequency.ValueMember = "Frequency";
            this.ultCmbFrequency.ValueChanged += new System.EventHandler(this.ultCmbFrequency_ValueChanged);
            // 
            // DSFrequency
            // 
            this.DSFrequency.Band.Columns.AddRange(new object[] {
            ultraDataColumn2});
            this.DSFrequency.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Frequency")),
                        ((object)("Single"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Frequency")),
                        ((object)("Daily"))}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        ((object)("Frequency")),
                        ((object)("Weekly"))})});
            // 
            // ultraLabel1
            // 
            appearance19.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance19.BackColor2 = System.Drawing.Color.White;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(75, 22);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Frequency :";
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ultOptDefault_Syslog);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.grpsyslog);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(25, 159);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(421, 81);
            this.ultraExplorerBarContainerControl1.TabIndex = 1;
            // 
            // ultTCP_UDP
            // 
            this.ultTCP_UDP.BackColor = System.Drawing.Color.Transparent;
            this.ultTCP_UDP.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultTCP_UDP.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultTCP_UDP.CheckedIndex = 0;
            appearance20.TextVAlignAsString = "Middle";
            this.ultTCP_UDP.ItemAppearance = appearance20;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "TCP";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "UDP";
            this.ultTCP_UDP.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultTCP_UDP.ItemSpacingHorizontal = 16;
            this.ultTCP_UDP.ItemSpacingVertical = 4;
            this.ultTCP_UDP.Location = new System.Drawing.Point(135, 41);
            this.ultTCP_UDP.Name = "ultTCP_UDP";
            this.ultTCP_UDP.Size = new System.Drawing.Size(62, 37);
            this.ultTCP_UDP.TabIndex = 3;
            this.ultTCP_UDP.Text = "TCP";
            this.ultTCP_UDP.ValueChanged += new System.EventHandler(this.ultTCP_UDP_ValueChanged);
            // 
            // txtPort
            // 
            appearance21.BackColor = System.Drawing.Color.Khaki;
            appearance21.BackColor2 = System.Drawing.Color.White;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtPort.Appearance = appearance21;
            this.txtPort.BackColor = System.Drawing.Color.Khaki;
            this.txtPort.Location = new System.Drawing.Point(74, 42);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(55, 21);
            this.txtPort.TabIndex = 1;
            this.txtPort.Text = "1468";
            // 
            // ultraLabel6
            // 
            appearance22.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance22.BackColor2 = System.Drawing.Color.White;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance22;
            this.ultraLabel6.Location = new System.Drawing.Point(10, 42);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(62, 21);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "Port :";
            // 
            // txtServer
            // 
            appearance23.BackColor = System.Drawing.Color.Khaki;
            appearance23.BackColor2 = System.Drawing.Color.White;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtServer.Appearance = appearance23;
            this.txtServer.BackColor = System.Drawing.Color.Khaki;
            this.txtServer.Location = new System.Drawing.Point(74, 19);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(123, 21);
            this.txtServer.TabIndex = 0;
            // 
            // ultraLabel5
            // 
            appearance24.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance24.BackColor2 = System.Drawing.Color.White;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance24;
            this.ultraLabel5.Location = new System.Drawing.Point(10, 19);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(62, 21);
            this.ultraLabel5.TabIndex = 0;
            this.ultraLabel5.Text = "Server :";
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.grdParameters);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(25, 297);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(421, 126);
            this.ultraExplorerBarContainerControl3.TabIndex = 4;
            // 
            // grdParameters
            // 
            this.grdParameters.CausesValidation = false;
            this.grdParameters.DataSource = this.DSParameters;
            appearance25.BackColor = System.Drawing.Color.White;
            this.grdParameters.DisplayLayout.Appearance = appearance25;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.Caption = "Parameter";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn3.Width = 210;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 182;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.MinWidth = 1;
            ultraGridColumn5.Width = 1;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.MinWidth = 1;
            ultraGridColumn6.Width = 1;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.grdParameters.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdParameters.DisplayLayout.GroupByBox.Hidden = true;
            this.grdParameters.DisplayLayout.MaxColScrollRegions = 1;
            this.grdParameters.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.grdParameters.DisplayLayout.Override.CardAreaAppearance = appearance26;
            this.grdParameters.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance27.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(111)))), ((int)(((byte)(145)))));
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.FontData.BoldAsString = "True";
            appearance27.FontData.Name = "Arial";
            appearance27.FontData.SizeInPoints = 10F;
            appearance27.ForeColor = System.Drawing.Color.White;
            appearance27.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.grdParameters.DisplayLayout.Override.HeaderAppearance = appearance27;
            this.grdParameters.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance28.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(111)))), ((int)(((byte)(145)))));
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdParameters.DisplayLayout.Override.RowSelectorAppearance = appearance28;
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance29.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdParameters.DisplayLayout.Override.SelectedRowAppearance = appearance29;
            this.grdParameters.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdParameters.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdParameters.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdParameters.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdParameters.Location = new System.Drawing.Point(0, 4);
            this.grdParameters.Name = "grdParameters";
            this.grdParameters.Size = new System.Drawing.Size(415, 123);
            this.grdParameters.TabIndex = 0;
            this.grdParameters.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.grdParameters_BeforeCellActivate);
            this.grdParameters.Click += new System.EventHandler(this.grdParameters_Click);
            // 
            // DSParameters
            // 
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.DSParameters.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            // 
            // ultExpBarDetails
            // 
            appearance30.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultExpBarDetails.Appearance = appearance30;
            this.ultExpBarDetails.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultExpBarDetails.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.ultExpBarDetails.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultExpBarDetails.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 58;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            ultraExplorerBarGroup1.Text = "Schedule";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup2.Key = "Syslog Settings";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 81;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            ultraExplorerBarGroup2.Text = "Data Transfer Mode";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup3.Key = "PSParameter";
            ultraExplorerBarGroup3.Settings.ContainerHeight = 126;
            ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            ultraExplorerBarGroup3.Text = "Parameters";
            this.ultExpBarDetails.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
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
            this.ultExpBarDetails.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Automatic;
            this.ultExpBarDetails.ShowDefaultContextMenu = false;
            this.ultExpBarDetails.Size = new System.Drawing.Size(464, 439);
            this.ultExpBarDetails.TabIndex = 24;
            this.ultExpBarDetails.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.XP;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(0, 0);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 25;
            this.ultraButton1.Text = "ultraButton1";
            // 
            // frmSchedule_Fill_Panel
            // 
            this.frmSchedule_Fill_Panel.Controls.Add(this.ultStatusBar);
            this.frmSchedule_Fill_Panel.Controls.Add(this.ultExpBarDetails);
            this.frmSchedule_Fill_Panel.Controls.Add(this.ultraButton1);
            this.frmSchedule_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmSchedule_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmSchedule_Fill_Panel.Location = new System.Drawing.Point(4, 156);
            this.frmSchedule_Fill_Panel.Name = "frmSchedule_Fill_Panel";
            this.frmSchedule_Fill_Panel.Size = new System.Drawing.Size(464, 491);
            this.frmSchedule_Fill_Panel.TabIndex = 0;
            // 
            // ultStatusBar
            // 
            appearance31.BackColor = System.Drawing.Color.LightBlue;
            appearance31.BackColor2 = System.Drawing.Color.LightCyan;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultStatusBar.Appearance = appearance31;
            this.ultStatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultStatusBar.Location = new System.Drawing.Point(0, 439);
            this.ultStatusBar.Name = "ultStatusBar";
            this.ultStatusBar.Size = new System.Drawing.Size(464, 52);
            this.ultStatusBar.TabIndex = 39;
            this.ultStatusBar.Text = "Note : Please exit out of edit mode from Value field before clicking on Save button.";
            // 
            // imgLarge
            // 
            this.imgLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLarge.ImageStream")));
            this.imgLarge.TransparentColor = System.Drawing.Color.White;
            this.imgLarge.Images.SetKeyName(0, "Table Entry Add.png");
            this.imgLarge.Images.SetKeyName(1, "Administrator Security Check.png");
            this.imgLarge.Images.SetKeyName(2, "Database Execute.png");
            this.imgLarge.Images.SetKeyName(3, "Datasource Connect Add.png");
            this.imgLarge.Images.SetKeyName(4, "DeleteRed.ico");
            this.imgLarge.Images.SetKeyName(5, "Table Save.png");
            this.imgLarge.Images.SetKeyName(6, "04_Save_48x48.png");
            this.imgLarge.Images.SetKeyName(7, "1385444067_gtk-dialog-error.png");
            // 
            // imgSmall
            // 
            this.imgSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmall.ImageStream")));
            this.imgSmall.TransparentColor = System.Drawing.Color.White;
            this.imgSmall.Images.SetKeyName(0, "windows_powershell_icon.ico");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListLarge = this.imgLarge;
            this.ultraToolbarsManager1.ImageListSmall = this.imgSmall;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ribbonTab1.Caption = "Schedule";
            ribbonGroup1.Caption = "Details";
            controlContainerTool1.ControlName = "ultraGroupBox1";
            controlContainerTool1.InstanceProps.Width = 338;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1});
            ribbonGroup2.Caption = "Action";
            buttonTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = false;
            this.ultraToolbarsManager1.Ribbon.TabItemToolbar.Settings.ToolSpacing = 50;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(127, 48);
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "Action";
            ultraToolbar1.Visible = false;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance32.Image = 6;
            buttonTool6.SharedProps.AppearancesLarge.Appearance = appearance32;
            buttonTool6.SharedProps.Caption = "Save";
            buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance33.Image = 7;
            buttonTool7.SharedProps.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = "DeleteRed.ico";
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance34;
            buttonTool7.SharedProps.Caption = "Cancel";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool2.ControlName = "ultraGroupBox1";
            controlContainerTool2.SharedProps.Width = 338;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            controlContainerTool2});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _frmSchedule_Toolbars_Dock_Area_Left
            // 
            this._frmSchedule_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmSchedule_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmSchedule_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmSchedule_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmSchedule_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._frmSchedule_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 156);
            this._frmSchedule_Toolbars_Dock_Area_Left.Name = "_frmSchedule_Toolbars_Dock_Area_Left";
            this._frmSchedule_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 491);
            this._frmSchedule_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmSchedule_Toolbars_Dock_Area_Right
            // 
            this._frmSchedule_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmSchedule_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmSchedule_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmSchedule_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmSchedule_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._frmSchedule_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(468, 156);
            this._frmSchedule_Toolbars_Dock_Area_Right.Name = "_frmSchedule_Toolbars_Dock_Area_Right";
            this._frmSchedule_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 491);
            this._frmSchedule_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmSchedule_Toolbars_Dock_Area_Top
            // 
            this._frmSchedule_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmSchedule_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmSchedule_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmSchedule_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmSchedule_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmSchedule_Toolbars_Dock_Area_Top.Name = "_frmSchedule_Toolbars_Dock_Area_Top";
            this._frmSchedule_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(472, 156);
            this._frmSchedule_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmSchedule_Toolbars_Dock_Area_Bottom
            // 
            this._frmSchedule_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmSchedule_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmSchedule_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmSchedule_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmSchedule_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._frmSchedule_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 647);
            this._frmSchedule_Toolbars_Dock_Area_Bottom.Name = "_frmSchedule_Toolbars_Dock_Area_Bottom";
            this._frmSchedule_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(472, 4);
            this._frmSchedule_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraGroupBox1
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance35;
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.txtDescription);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 57);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(338, 75);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Select the settings for the schedule job and click the Save button.";
            // 
            // ultraLabel7
            // 
            appearance36.BackColor = System.Drawing.Color.LightSkyBlue;
            appearance36.BackColor2 = System.Drawing.Color.White;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance36;
            this.ultraLabel7.Location = new System.Drawing.Point(9, 39);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(77, 21);
            this.ultraLabel7.TabIndex = 0;
            this.ultraLabel7.Text = "Description :";
            // 
            // txtDescription
            // 
            appearance37.BackColor = System.Drawing.Color.Khaki;
            appearance37.BackColor2 = System.Drawing.Color.White;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.txtDescription.Appearance = appearance37;
            this.txtDescription.BackColor = System.Drawing.Color.Khaki;
            this.txtDescription.Location = new System.Drawing.Point(92, 39);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(240, 21);
            this.txtDescription.TabIndex = 0;
            // 
            // grpsyslog
            // 
            this.grpsyslog.BackColor = System.Drawing.Color.Transparent;
            this.grpsyslog.Controls.Add(this.ultraLabel5);
            this.grpsyslog.Controls.Add(this.ultTCP_UDP);
            this.grpsyslog.Controls.Add(this.txtServer);
            this.grpsyslog.Controls.Add(this.txtPort);
            this.grpsyslog.Controls.Add(this.ultraLabel6);
            this.grpsyslog.Enabled = false;
            this.grpsyslog.Location = new System.Drawing.Point(214, 0);
            this.grpsyslog.Name = "grpsyslog";
            this.grpsyslog.Size = new System.Drawing.Size(201, 81);
            this.grpsyslog.TabIndex = 4;
            this.grpsyslog.TabStop = false;
            this.grpsyslog.Text = "Syslog Settings";
            // 
            // ultOptDefault_Syslog
            // 
            this.ultOptDefault_Syslog.BackColor = System.Drawing.Color.Transparent;
            this.ultOptDefault_Syslog.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultOptDefault_Syslog.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultOptDefault_Syslog.CheckedIndex = 0;
            appearance38.TextVAlignAsString = "Middle";
            this.ultOptDefault_Syslog.ItemAppearance = appearance38;
            valueListItem3.DataValue = "Default";
            valueListItem3.DisplayText = "LT Auditor+ settings  (Default)";
            valueListItem4.DataValue = "Syslog";
            valueListItem4.DisplayText = "Syslog";
            this.ultOptDefault_Syslog.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.ultOptDefault_Syslog.ItemSpacingHorizontal = 16;
            this.ultOptDefault_Syslog.ItemSpacingVertical = 4;
            this.ultOptDefault_Syslog.Location = new System.Drawing.Point(3, 3);
            this.ultOptDefault_Syslog.Name = "ultOptDefault_Syslog";
            this.ultOptDefault_Syslog.Size = new System.Drawing.Size(205, 78);
            this.ultOptDefault_Syslog.TabIndex = 5;
            this.ultOptDefault_Syslog.Text = "LT Auditor+ settings  (Default)";
            this.ultOptDefault_Syslog.ValueChanged += new System.EventHandler(this.ultOptDefault_Syslog_ValueChanged);
            // 
            // frmSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 651);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.frmSchedule_Fill_Panel);
            this.Controls.Add(this._frmSchedule_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmSchedule_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmSchedule_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmSchedule_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedule";
            this.Load += new System.EventHandler(this.frmSchedule_Load);
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultCmbDayOfWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultDSDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultCmbFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSFrequency)).EndInit();
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultTCP_UDP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DSParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultExpBarDetails)).EndInit();
            this.ultExpBarDetails.ResumeLayout(false);
            this.frmSchedule_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.grpsyslog.ResumeLayout(false);
            this.grpsyslog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultOptDefault_Syslog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultExpBarDetails;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultCmbFrequency;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource DSFrequency;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultCmbDayOfWeek;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultDSDays;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDate;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPort;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultTCP_UDP;
        private System.Windows.Forms.Panel frmSchedule_Fill_Panel;
        private System.Windows.Forms.ImageList imgLarge;
        private System.Windows.Forms.ImageList imgSmall;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmSchedule_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmSchedule_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmSchedule_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmSchedule_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdParameters;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource DSParameters;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultStatusBar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private System.Windows.Forms.GroupBox grpsyslog;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultOptDefault_Syslog;
    }
}
