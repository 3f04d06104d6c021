/*
 * Drives a configuration window for scheduled PowerShell assessments: it lists available scripts
 * in a checkable list view and shows schedules as a four-level read-only grid. It acts as the view
 * for two controllers, which call back into its Clear, Add and Selected methods. Every schedule
 * file path is built by appending "config" to the folder path held in mstrSMFPath. After the form
 * is shown, a file watcher on that config folder and two background workers reload the schedule
 * view. Toolbar clicks open dialogs, run controller actions and then call ClickApply to write
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win.UltraWinListView;
using JALTETRA.WAR.Controller;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.Enumerations;
using JALTETRA.WAR.Helper;
using System.IO;

namespace JALTETRA.WAR.Configure.UI
{
    public partial class frmConfigure : Form, IPowerShellScriptsView, IConfiguresView
    {
        /// <summary>
        /// Set through SetController before the form is shown; the Shown handler and background
        /// worker use it, and a null value there ends in a logged exception.
        /// </summary>
        PELNETOPowerShellScriptController _mudoPSCController;
        /// <summary>
        /// Receives every schedule action (load, delete, run, apply, click). Like the script
        /// controller, it has to be assigned before Shown fires.
        /// </summary>
        PELNETOConfigureController _mudoSCHController;
        /// <summary>
        /// Until a path is set, all paths built on it are relative, such as "config\WAR.xml" on Windows.
        /// </summary>
        string mstrSMFPath = "";
        /// <summary>
        /// Only a caller setting this before Shown changes the initial load path; a Connect click
        /// overwrites it later.
        /// </summary>
        public string SMFPath
        {
            get { return  mstrSMFPath; }
            set { mstrSMFPath = value; }
        }
        /// <summary>
        /// Null until CreateWatcher succeeds. It is replaced on every Connect, and DeleteWatcher
        /// resets it to null.
        /// </summary>
        private FileSystemWatcher mWatcher;
        /// <summary>
        /// Time of the last reload that FileChanged started. It starts at construction time, so
        /// change events within 2 seconds of that are ignored.
        /// </summary>
        private DateTime mudoSBFileChangedTime = DateTime.Now;

        /// <summary>
        /// The designer call builds every control and hooks up all event handlers; nothing is
        /// loaded until Shown.
        /// </summary>
        public frmConfigure()
        {
            InitializeComponent();
        }

        #region IPowerShellScriptsView Members

        /// <summary>
        /// One of two SetController overloads; the argument type picks which controller field is
        /// filled.
        /// </summary>
        public void SetController(PELNETOPowerShellScriptController controller)
        {
            _mudoPSCController = controller;
        }

        /// <summary>
        /// Any failure is logged to the event log and not rethrown, as in most methods here.
        /// </summary>
        public void ClearPSCList()
        {
            try
            {
                lvwPSC.Items.Clear();
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::ClearPSCList(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Adds one row per call. The list sorts its main column ascending, so rows show up in name
        /// order, not in the order they were added.
        /// </summary>
        public void AddPowerShellScriptToList(TELLENORPowerShellScript PSC)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                // The array is sized to the designer's four sub item columns; with fewer columns
                // the fixed indexes below throw, and the catch logs the error.
                UltraListViewSubItem[] Subitems = new UltraListViewSubItem[lvwPSC.SubItemColumns.Count];
                for (int i = 0; i < Subitems.Length; i++)
                {
                    Subitems[i] = new UltraListViewSubItem();
                }
                Subitems[0].Value = PSC.PSCName;
                Subitems[1].Value = PSC.PSCDetails;
                Subitems[2].Value = PSC.PSCAbout;
                // The script object itself is kept in the fourth sub item. The selection methods
                // read SubItems[3].Value, and the check handler casts it back to
                // TELLENORPowerShellScript.
                Subitems[3].Value = PSC;
                // The item text and the first sub item both hold the script name;
                // lvwPSC_ItemActivated reads it back from SubItems[0].
                lvwPSC.Items.Add(new UltraListViewItem(PSC.PSCName, Subitems));
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::AddPowerShellScriptToList(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }
        

        /// <summary>
        /// This method provides a list of Power Shell scripts that are selected by the user
        /// </summary>
        /// <returns></returns>
        public ArrayList GetSelectedPowerShellScripts()
        {
            // Checked items are returned in list order; none checked gives an empty list, and a
            // failure part way returns the items gathered so far.
            ArrayList arrSelectedPSCs = new ArrayList();
            try
            {
                foreach (UltraListViewItem UltraListViewItem in lvwPSC.Items)
                {
                    if (UltraListViewItem.CheckState == CheckState.Checked)
                    {
                        arrSelectedPSCs.Add(UltraListViewItem.SubItems[3].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::GetSelectedPowerShellScripts(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
            return arrSelectedPSCs;
        }

        /// <summary>
        /// When user selects an item from the list view, this method fetches the details of the selected 
        /// Power Shell script
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwPSC_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            try
            {
                // The item is added to the selection so the activated row stays highlighted, then
                // its trimmed name is passed to the controller to fetch details.
                lvwPSC.SelectedItems.Add(lvwPSC.Items[e.Item.Index]);
                _mudoPSCController.ItemActivated(e.Item.SubItems[0].Value.ToString().Trim());
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::lvwPSC_ItemActivated(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Empties the same box that SelectedPwrshellscriptAbout fills.
        /// </summary>
        public void ClearPSCDetails()
        {
            txtDetails.Text = "";
        }

        /// <summary>
        /// Sets the "Assessment Details" box shown beside the script list.
        /// </summary>
        public string SelectedPwrshellscriptAbout
        {
            set { txtDetails.Text = value; }
            get { return txtDetails.Text; }
        }
        /// <summary>
        /// When user checks or unchecks an item in the list view, the about texts of the checked scripts are listed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwPSC_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                // The text is rebuilt from scratch on every check change. For each checked script
                // it adds the name, a blank line, the about text, then a line of asterisks.
                txtSelected.Text = "";
                foreach (TELLENORPowerShellScript PSC in GetSelectedPowerShellScripts())
                {
                    txtSelected.Text = txtSelected.Text + PSC.PSCName + System.Environment.NewLine + System.Environment.NewLine + PSC.PSCAbout + "\n" + "****************************************" + "\n";
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::lvwPSC_ItemCheckStateChanged(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        public void CheckUncheck()
        {
            try
            {
                // This works as a toggle: if any item is checked, all are unchecked; if none are,
                // all are checked. For example, 2 of 5 checked gives 0 checked, and a second click
                // gives 5.
                if (GetSelectedPowerShellScripts().Count > 0)
                {
                    lvwPSC.Items.SetCheckState(CheckState.Unchecked);
                }
                else
                {
                    lvwPSC.Items.SetCheckState(CheckState.Checked);
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::GetSelectedPowerShellScripts(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        #endregion

        #region IConfiguresView Members

        /// <summary>
        /// This method is used to assign controller to a particular form
        /// </summary>
        /// <param name="controllersch"></param>
        public void SetController(PELNETOConfigureController controllersch)
        {
            // Filled by the second SetController overload, as the script controller is by the
            // first.
            _mudoSCHController = controllersch;
        }
        /// <summary>
        /// This method is to clear the schedule grid
        /// </summary>
        public void ClearSCHGrid()
        {
            try
            {
                // Removes every schedule row and its nested child rows before the controller adds
                // them again through AddSchedulesToGrid.
                UDS_SCH.Rows.Clear();
                UDS_SCH.Rows.ResetCachedValues();
                System.Threading.Thread.Sleep(50);
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::ClearSCHGrid(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// THis method is used to add schedules to the grid
        /// </summary>
        /// <param name="SCH"></param>
        public void AddSchedulesToGrid(TELLENORSchedule SCH)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
          
            try
            {
                System.Threading.Thread.Sleep(10);
                // Each call adds one top-level row at the end. With 2 rows present, rowIndex is 2,
                // SetCount(3) creates the new row, and it is read back at index 2.
                int rowIndex = UDS_SCH.Rows.Count;
                UDS_SCH.Rows.SetCount(rowIndex + 1);
                Infragistics.Win.UltraWinDataSource.UltraDataRow ParentRow = UDS_SCH.Rows[rowIndex];
                ParentRow["ID"] = SCH.SchID;
                ParentRow["Description"] = SCH.SchDesc;
                ParentRow["Schedule Time"] = SCH.ScheduleTime;
                // DateTime.MinValue stands for a schedule with no run, so the row shows "Never
                // Run" and an empty status instead of a date and status.
                if (SCH.LastExecutionDateTime == DateTime.MinValue)
                {
                    ParentRow["Last Run"] = "Never Run";
                    ParentRow["Status"] = "";
                }
                else
                {
                    ParentRow["Last Run"] = SCH.LastExecutionDateTime;
                    ParentRow["Status"] = SCH.Status.ToString();
                }
                ParentRow["Frequency"] = SCH.Frequency.ToString();


                // The hidden "Band 1" always gets exactly one child row holding the send target
                // (IP, port, output type) and a copy of the frequency.
                Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection ChildRows_Band1 = ParentRow.GetChildRows("Band 1");
                ChildRows_Band1.SetCount(1);
                ChildRows_Band1[0]["Frequency"] = SCH.Frequency.ToString();
                ChildRows_Band1[0]["Send To IP"] = SCH.ServerIP;
                ChildRows_Band1[0]["Port"] = SCH.ServerPort;
                ChildRows_Band1[0]["Type"] = SCH.OutputType;


                // "Band 3" gets one child row per script in the schedule; an empty script list
                // leaves it with no rows.
                Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection ChildRows_Band3 = ParentRow.GetChildRows("Band 3");

                int scriptRowIndex = 0;
                ChildRows_Band3.SetCount(SCH.Pwrshellscripts.Count);
                foreach (TELLENORPowerShellScript PSC in SCH.Pwrshellscripts)
                {
                    ChildRows_Band3[scriptRowIndex]["Script"] = PSC.PSCName.ToString();
                    ChildRows_Band3[scriptRowIndex]["Status Details"] = PSC.LastExecutionStatus.ToString();
                    // Parameter rows in the hidden "Band 4" are added only when the script has a
                    // parameter list; a null list leaves the script row without children.
                    if (PSC.PSParameters != null)
                    {
                        Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection ChildRows_Band4 = ChildRows_Band3[scriptRowIndex].GetChildRows("Band 4");
                        int parameterRowIndex = 0;
                        ChildRows_Band4.SetCount(PSC.PSParameters.Count);
                        foreach (TELLENORParameter PSParameter in PSC.PSParameters)
                        {
                            ChildRows_Band4[parameterRowIndex]["PSParameter"] = PSParameter.KeyDisplay.ToString();
                            ChildRows_Band4[parameterRowIndex]["Value"] = PSParameter.Value.ToString();
                            ChildRows_Band4[parameterRowIndex]["DataType"] = PSParameter.PSDataType.ToString();
                            ChildRows_Band4[parameterRowIndex]["Key"] = PSParameter.Key.ToString();
                            parameterRowIndex++;
                        }
                    }
                    scriptRowIndex++;
                }
                 
                {


                    // Every call walks all grid rows, not just the new one, so adding n schedules
                    // one by one visits 1+2+…+n rows; for example, 3 schedules give 6 visits.
                    foreach (var Row in grdSchedules.Rows)
                    {
                        System.Threading.Thread.Sleep(10);
                        // Cells[4] is the "Status" column by column order (ID, Description,
                        // Schedule Time, Last Run, Status). Rows with "Never Run" have an empty
                        // status and keep their default colours.
                        if (Row.Cells[4].Value.ToString() == BLEnumStatus.Failed.ToString())
                        {
                            Row.Appearance.BackColor = Color.Wheat;
                            Row.Appearance.BackColor2 = Color.LightCoral;
                            Row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                            Row.Appearance.ForeColor = Color.Black;
                            foreach (var cRow in Row.ChildBands["Band 3"].Rows)
                            {
                                // Cells[1] is "Status Details". Inside a failed schedule, only
                                // script rows whose status text isn't exactly "Executed
                                // Successfully" are coloured.
                                if (cRow.Cells[1].Value.ToString() != "Executed Successfully")
                                {
                                    cRow.Appearance.BackColor = Color.Wheat;
                                    cRow.Appearance.BackColor2 = Color.LightCoral;
                                    cRow.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                                    cRow.Appearance.ForeColor = Color.Black;
                                }
                            }
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::AddSchedulesToGrid(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Used to get the list of scripts checked in the list view
        /// </summary>
        /// <returns></returns>
        public ArrayList GetSelectedScripts()
        {
            // Reads the same checked items and fourth sub item as GetSelectedPowerShellScripts;
            // the toolbar's Schedule action uses this one.
            ArrayList arrSelectedScripts = new ArrayList();
            try
            {
                foreach (UltraListViewItem UltraListViewItem in lvwPSC.Items)
                {
                    if (UltraListViewItem.CheckState == CheckState.Checked)
                    {
                        arrSelectedScripts.Add(UltraListViewItem.SubItems[3].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::GetSelectedScripts(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
            return arrSelectedScripts;
        }
        /// <summary>
        /// This method is used to get the List of schedules selected from the datagrid
        /// </summary>
        /// <returns></returns>
        public ArrayList GetSelectedSchedules()
        {
            ArrayList arrSelectedSchedules = new ArrayList();
            try
            {
                // With extended selection, child rows can be selected as well; only top-level
                // "Band 0" rows are counted, and Cells[0] is the ID column.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dgrid in grdSchedules.Selected.Rows)
                {
                    if (dgrid.Band.Key == "Band 0")
                    {
                        arrSelectedSchedules.Add(Convert.ToInt32(dgrid.Cells[0].Value));
                    }
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::GetSelectedSchedules(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
            return arrSelectedSchedules;
        }

        private void grdSchedules_Click(object sender, EventArgs e)
        {
            try
            {
                // The controller is told about each selected top-level schedule in turn, so a
                // multi-row selection makes one ScheduleClicked call per row.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dgrid in grdSchedules.Selected.Rows)
                {
                    if (dgrid.Band.Key == "Band 0")
                    {
                        _mudoSCHController.ScheduleClicked(Convert.ToInt32(dgrid.Cells[0].Value));
                    }
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::grdSchedules_Click(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }
        /// <summary>
        /// Writes the "Selected Assessments" box, which lvwPSC_ItemCheckStateChanged also rebuilds
        /// on every check change.
        /// </summary>
        public string SelectedPwrshellscriptsAbout
        {
            set { txtSelected.Text = value; }
            get { return txtSelected.Text; }
        }
        /// <summary>
        /// Reads and writes the same text box as SelectedSyslogDetails, which sits under the "Data
        /// Transfer Mode" group.
        /// </summary>
        public string SelectedSchedule
        {
            set { txtSyslogDetails1.Text = value; }
            get { return txtSyslogDetails1.Text; }
        }
        public string SelectedSyslogDetails
        {
            set { txtSyslogDetails1.Text = value; }
            get { return txtSyslogDetails1.Text; }
        }
        /// <summary>
        /// Shown under the "Script Details" group; ClearSelectedScheduleDetails empties it along
        /// with the two boxes below.
        /// </summary>
        public string SelectedScriptDetails
        {
            set { txtScriptDetails.Text = value; }
            get { return txtScriptDetails.Text; }
        }
        public string SelectedParameterDetails
        {
            set { txtParameters.Text = value; }
            get { return txtParameters.Text; }
        }
        public void ClearSelectedDetails()
        {
            txtSelected.Text = "";
        }
        /// <summary>
        /// Clears all three boxes in the details pane together, so old values from another schedule
        /// don't stay behind.
        /// </summary>
        public void ClearSelectedScheduleDetails()
        {
            txtScriptDetails.Text = "";
            txtSyslogDetails1.Text = "";
            txtParameters.Text = "";

        }
        #endregion

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // The status bar is cleared first, so any message left after this click comes from
                // the ClickApply run for it.
                ultStatusBar.Text = "";
                switch (e.Tool.Key)
                {
                    // The existing schedules from the controller are passed to the dialog, and a
                    // new schedule controller is built on the dialog and the checked scripts
                    // before it opens modally.
                    case "Schedule":
                        frmSchedule schedule = new frmSchedule();
                        schedule.SMFPath = SMFPath;
                        IList ArrayListScripts = GetSelectedScripts();
                        if (ArrayListScripts.Count > 0)
                        {
                            schedule.Schedules =(ArrayList) _mudoSCHController.Schedules;
                            new PELNETOScheduleController(schedule, ArrayListScripts);
                            schedule.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show("Please select a Assessment to schedule", "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        System.Threading.Thread.Sleep(10);
                        // ClickApply runs after the dialog closes, and also when no assessment was
                        // checked and only the warning was shown.
                        ClickApply();
                        break;
                    case "RunNow":
                        // The controller receives the full config file path, for example "D:\SMF\"
                        // becomes "D:\SMF\config" joined with PELNETOHelper.CONFIGFILENAME.
                        _mudoSCHController.RunNow(Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
                        System.Threading.Thread.Sleep(10);
                        ClickApply();
                        break;

                    case "Apply":
                        System.Threading.Thread.Sleep(10);
                        ClickApply();
                        break;

                    case "Connect":
                        frmConnect objConnect = new frmConnect();
                        if (objConnect.ShowDialog() == DialogResult.OK)
                        {
                            // The old watcher is stopped before the path changes, and a new one is
                            // made on the new folder. The reload then runs on backgroundWorker2
                            // and doesn't block the UI thread.
                            DeleteWatcher(mstrSMFPath + "config");
                            // A trailing separator is added because every path here starts by
                            // appending "config" to it. For example, on Windows "D:\SMF" becomes
                            // "D:\SMF\", then "D:\SMF\config\WAR.xml".
                            txtSMFPath.Text = objConnect.SMFPath + Path.DirectorySeparatorChar;
                            mstrSMFPath = txtSMFPath.Text;
                            CreateWatcher(mstrSMFPath + "config");
                            backgroundWorker2.RunWorkerAsync();
                        }
                        break;
                    case "Delete":
                        // Unlike Schedule and RunNow, Delete doesn't call ClickApply afterwards.
                        _mudoSCHController.DeleteSchedules(Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
                        break;

                    case "Exit":
                        Application.Exit();
                        break;
                    // This reload runs on the UI thread and waits for it to finish, unlike the
                    // reloads started through the background workers.
                    case "Refresh":
                        _mudoSCHController.LoadSCHView(Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
                        break;
                    case "ViewDetails":
                        // The details pane and its splitter are shown or hidden together, so no
                        // stray splitter stays docked when the pane is hidden.
                        if (pnlDetails.Visible)
                        {
                            splitter7.Visible = false;
                            pnlDetails.Visible = false;
                        }
                        else
                        {
                            pnlDetails.Visible = true;
                            splitter7.Visible = true;
                        }
                        break;
                    case "ViewPSDetails":
                        if (pnlScriptDetails.Visible)
                        {
                            splitter6.Visible = false;
                            pnlScriptDetails.Visible = false;
                        }
                        else
                        {
                            pnlScriptDetails.Visible = true;
                            splitter6.Visible = true;
                        }
                        break;
                    case "CheckUncheck":
                        CheckUncheck();
                        break;
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::ultraToolbarsManager1_ToolClick(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Nothing loads here; watching and loading start in frmConfigure_Shown.
        /// </summary>
        private void frmConfigure_Load(object sender, EventArgs e)
        {
        }

        private void ClickApply()
        {
            try
            {
                // The apply file path is built from the same folder as the config file. The
                // controller's true or false result picks the status bar message, and an exception
                // leaves the status bar empty.
                if (_mudoSCHController.ApplyClicked(Path.Combine(mstrSMFPath + "config", PELNETOHelper.APPLYFILE)))
                {
                    ultStatusBar.Text = "Successfully applied the changes.";
                }
                else
                {
                    ultStatusBar.Text = "Error occured while appling the changes.";
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::ClickApply(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        #region Configuration folder watcher
        private void CreateWatcher(string pstrPath)
        {
            try
            {
                // The watcher reacts only to the file named by
                // PELNETOHelper.ENCRYPTEDCONFIGFILENAME, in the folder and its subfolders. If the
                // folder doesn't exist, the constructor throws ArgumentException, which is logged,
                // and no watcher is kept.
                mWatcher = new FileSystemWatcher(pstrPath, PELNETOHelper.ENCRYPTEDCONFIGFILENAME);
                mWatcher.NotifyFilter = (NotifyFilters.LastWrite);
                mWatcher.Changed += new FileSystemEventHandler(FileChanged);
                mWatcher.Created += new FileSystemEventHandler(FileCreated);
                mWatcher.IncludeSubdirectories = true;
                mWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::CreateWatcher(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Turns off events and unhooks both handlers before disposing. Removing works with new
        /// delegate instances because delegates compare equal by target and method.
        /// </summary>
        private void DeleteWatcher(string pstrPath)
        {
            if (mWatcher == null)
            {
                return;
            }
            mWatcher.EnableRaisingEvents = false;
            mWatcher.Created -= new FileSystemEventHandler(FileCreated);
            mWatcher.Changed -= new FileSystemEventHandler(FileChanged);
            mWatcher.Dispose();
            mWatcher = null;
        }

        /// <summary>
        /// Only Execute the FileChange event every 2 seconds
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileChanged(object sender, FileSystemEventArgs e)
        {
            try
            {
                // Throttles reloads. If the last one started at 10:00:00, an event at 10:00:01.5
                // (1.5 s) is skipped and one at 10:00:02.1 starts a reload. A call while
                // backgroundWorker2 is still busy throws InvalidOperationException, which the
                // catch logs.
                if (DateTime.Now.Subtract(mudoSBFileChangedTime).TotalSeconds > 2)
                {
                    backgroundWorker2.RunWorkerAsync();
                    mudoSBFileChangedTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::FileChanged(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// No throttle here; FileSystemWatcher raises this on a thread pool thread, and the reload
        /// runs on that thread.
        /// </summary>
        private void FileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                _mudoSCHController.LoadSCHView(Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::FileCreated(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }
        #endregion

        private void frmConfigure_Shown(object sender, EventArgs e)
        {
            try
            {
                // The watcher is created before the first load, so changes made while the load
                // runs still cause a reload.
                CreateWatcher(mstrSMFPath + "config");
                // Loads scripts and then schedules on a worker thread, so the window paints before
                // the data arrives.
                backgroundWorker1.RunWorkerAsync();
                // The data transfer and parameter pane starts hidden; the ViewDetails tool shows
                // it.
                splitter7.Visible = false;
                pnlDetails.Visible = false;
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::frmConfigure_Shown(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Scripts are loaded before schedules; both controllers must already be set, or
                // the exception is only logged.
                _mudoPSCController.LoadPSCView();
                _mudoSCHController.LoadSCHView(Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method frmConfigure::backgroundWorker1_DoWork(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // There is no catch here; BackgroundWorker captures any exception and passes it to
            // RunWorkerCompleted.
            _mudoSCHController.LoadSCHView(Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
        }
    }
}
