/*
 * Collects one schedule for the scripts the controller holds: frequency, start time and date, day
 * of week, output mode (default or syslog over TCP or UDP) and a value for each script parameter.
 * SetController must run before the form loads, because Load, the validators, Save and the grid
 * handlers all call _mudoSCHController. Load fills the parameter grid from the controller. The
 * Save tool validates the inputs, then Save copies each script with the values typed in the grid,
 * appends the schedule to the Schedules list and asks the controller to write the config file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.Controller;
using JALTETRA.WAR.Enumerations;
using JALTETRA.WAR.Helper;
namespace JALTETRA.WAR.Configure.UI
{
    public partial class frmSchedule : Form, ISchedulesView
    {
        /// <summary>
        /// Set only through SetController; every handler from Load onward dereferences it.
        /// </summary>
        private PELNETOScheduleController _mudoSCHController;
        /// <summary>
        /// Exposed as Schedules. Save appends the new schedule here before the controller writes,
        /// and removes it again if anything fails.
        /// </summary>
        ArrayList mudoSchedules = new ArrayList();
        /// <summary>
        /// Parameters returned by the controller at load; each one becomes one grid row.
        /// </summary>
        ArrayList mudoParameters = new ArrayList();
        /// <summary>
        /// Save joins this to "config" by plain string concatenation, so "C:\App\" gives
        /// "C:\App\config", while an empty value gives a relative "config" folder.
        /// </summary>
        string mstrSMFPath = "";
        public string SMFPath
        {
            get { return mstrSMFPath; }
            set { mstrSMFPath = value; }
        }

       public frmSchedule()
        {
            InitializeComponent();
        }
     

        /// <summary>
        /// Index 0 is TCP (port 1468) and index 1 is UDP (port 514). Switching overwrites any port
        /// the user typed.
        /// </summary>
        private void ultTCP_UDP_ValueChanged(object sender, EventArgs e)
        {
            if (ultTCP_UDP.CheckedIndex == 0)
            {
                txtPort.Text = "1468";
            }
            else
            {
                txtPort.Text = "514";
            }
        }

        /// <summary>
        /// Any exception is only logged, so the form can open partly filled.
        /// </summary>
        private void frmSchedule_Load(object sender, EventArgs e)
        {
            try
            {
                 // Row 0 of each combo is the first row of the designer data: Sunday and Single.
                 ultCmbDayOfWeek.Rows[0].Selected = true;
                ultCmbFrequency.Rows[0].Selected = true;

                // Both are set one minute ahead of now, for example 10:00:30 becomes 10:01:30, so
                // the default start passes ValidateSingleJobTime if it is saved within that
                // minute.
                dtpTime.Value = DateTime.Now.AddMinutes(1);
                dtpDate.Value = DateTime.Now.AddMinutes(1);

                // A non-empty port from the controller replaces the designer default of 1468.
                if (_mudoSCHController.GetLatestPort!="")
                {
                    txtPort.Text = _mudoSCHController.GetLatestPort;
                }
                mudoParameters = _mudoSCHController.GetSelectedParameters();


                foreach(TELLENORParameter para in mudoParameters)
                {
                    AddParametersToGrid(para);
                }

                // The description defaults to the script names joined by commas.
                txtDescription.Text = GetSelectedPowerShellScriptsNames();
               
            }
            catch(Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,
                                                       "Error Occured in method frmSchedule::frmSchedule_Load(). Error :  " + ex.Message,
                                                       System.Diagnostics.EventLogEntryType.Error,
                                                       PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Purpose :   Method to get all the selected power shell scripts names
        /// Inputs :    
        /// Output :    
        /// </summary>

        private string GetSelectedPowerShellScriptsNames()
        {
            // With scripts "A" and "B" the loop builds "A,B,", and TrimEnd then gives "A,B". With
            // no scripts the result is "". TrimEnd also strips any trailing commas in the last
            // name.
            string aStr = "";
            foreach (TELLENORPowerShellScript pwrshell in _mudoSCHController.PwrShellScripts)
            {
                aStr += pwrshell.PSCName +",";
            }
            return aStr.TrimEnd(',');
        }

   

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Save":
                        // Commits a pending edit in a Value cell to DSParameters first, so the
                        // validators and Save read the value the user typed.
                        grdParameters.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        // Each failed check shows a message and returns, which leaves the form
                        // open.
                        if (txtDescription.Text.Trim() == "")
                        {
                            MessageBox.Show("Please enter Schedule Description", "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Server and port are required only when the Syslog option (index 1) is
                        // chosen.
                        if (ultOptDefault_Syslog.CheckedIndex == 1 && txtServer.Text.Trim() == "")
                        {
                            MessageBox.Show("Please enter server name", "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (ultOptDefault_Syslog.CheckedIndex == 1 && txtPort.Text.Trim() == "")
                        {
                            MessageBox.Show("Please enter port number name", "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Every parameter of every script needs a non-empty grid value.
                        if (!ValidateParameters())
                        {
                            MessageBox.Show("Please enter values for each of the parameters.", "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (!ValidateSingleJobTime())
                        {
                            MessageBox.Show("Please enter Start Time and Date greater than today's date and time.", "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        
                        

                        // Save shows and rethrows a failure, so the form closes only once the
                        // schedule is saved.
                        Save();
                        this.Close();
                        break;
                    case "Cancel":
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions end up here and are only logged, so the form stays open. This
                // includes the one Save rethrows after showing its own message.
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,
                                                       "Error Occured in method frmSchedule::frmSchedule_Load(). Error :  " + ex.Message,
                                                       System.Diagnostics.EventLogEntryType.Error,
                                                       PELNETOHelper.UIFERRORID);
            }
        }
        #region ISView Members

        public void SetController(PELNETOScheduleController controllersch)
        {
            // Must be called before the form is shown.
            _mudoSCHController = controllersch;
        }

        #endregion
        public ArrayList Schedules
        {
            get { return mudoSchedules; }
            set { mudoSchedules = value; }
        }

        public void Save()
        {
            // Created outside the try so that the catch can remove this same object from the list.
            TELLENORSchedule mudoSchedule = new TELLENORSchedule();
            try
            {
                // A null list is replaced and the schedule gets ID 1. Otherwise the ID comes from
                // the controller's GetMaxID.
                if (mudoSchedules == null)
                {
                    mudoSchedules = new ArrayList();
                    mudoSchedule.SchID = 1;
                }
                else
                {
                    mudoSchedule.SchID = _mudoSCHController.GetMaxID();
                }

                mudoSchedule.SchDesc = txtDescription.Text.Trim();

                ArrayList mudoPwrShellScrptsTemp = new ArrayList();
                
                // New script and parameter objects are built, so the controller's PwrShellScripts
                // keep their own parameter values. A script with no parameters is copied with an
                // empty list.
                foreach (TELLENORPowerShellScript pwrshellscptTemp in _mudoSCHController.PwrShellScripts)
                {
                    ArrayList aDummyParaList=new ArrayList();
                    if(pwrshellscptTemp.PSParameters.Count>0)
                     {
                     foreach (TELLENORParameter para in pwrshellscptTemp.PSParameters)
                     {
                         // The value comes from the grid row whose key matches; it is an empty
                         // string if no row matches.
                         aDummyParaList.Add(new TELLENORParameter(para.Key, UpdatedParameter(para), para.PSDataType, para.KeyDisplay, para.KeyDescription));
                     }
                     }
                    mudoPwrShellScrptsTemp.Add(new TELLENORPowerShellScript(pwrshellscptTemp.PSCName, pwrshellscptTemp.PSCDetails, pwrshellscptTemp.PSCAbout, pwrshellscptTemp.LastExecutionStatus, aDummyParaList));
                }
                mudoSchedule.Pwrshellscripts = mudoPwrShellScrptsTemp;
                // Runtime stores the whole value of the time picker. RunDate comes from the date
                // editor.
                mudoSchedule.Runtime = dtpTime.Value;
                mudoSchedule.RunDate = dtpDate.DateTime;
                // The combo text must match an enum member name exactly. Otherwise Enum.Parse
                // throws, the catch logs and shows it, and nothing is added or saved.
                mudoSchedule.Frequency = (BLEnumFrequency)(Enum.Parse(typeof(BLEnumFrequency), ultCmbFrequency.Text));

                // Parsed even when the frequency is not Weekly. The disabled combo still holds
                // Sunday or the last day chosen.
                mudoSchedule.DayOfWeek = (BLEnumDayofWeek)(Enum.Parse(typeof(BLEnumDayofWeek), ultCmbDayOfWeek.Text));
                mudoSchedule.ServerIP = txtServer.Text.Trim();
                mudoSchedule.ServerPort = txtPort.Text.Trim();
                // The transport is stored as text from the option index, matching the port choice
                // in ultTCP_UDP_ValueChanged.
                if (ultTCP_UDP.CheckedIndex == 0)
                {
                    mudoSchedule.OutputType = "TCP";
                }
                else
                {
                    mudoSchedule.OutputType = "UDP";
                }
              
                mudoSchedules.Add(mudoSchedule);
                
                // The controller writes the config file, for example SMFPath "C:\App\" gives a
                // file inside "C:\App\config".
                _mudoSCHController.Save(System.IO.Path.Combine(mstrSMFPath + "config", PELNETOHelper.CONFIGFILENAME));
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,
                                                       "Error Occured in method frmSchedule::Save(). Error :  " + ex.Message,
                                                       System.Diagnostics.EventLogEntryType.Error,
                                                       PELNETOHelper.UIFERRORID);
                // The unsaved schedule leaves the list, so a second Save does not add it twice.
                mudoSchedules.Remove(mudoSchedule);
                MessageBox.Show("Error occured while saving the schedule. " + ex.Message, "LT Auditor+ Windows Assessment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown so that the toolbar handler skips Close and the user can correct the
                // input and save again.
                throw;
            }
        }
        private void ultCmbFrequency_ValueChanged(object sender, EventArgs e)
        {
            // Both controls are disabled first, then one is re-enabled: Single enables the date,
            // Weekly the day of week, and Daily neither. The time picker is always enabled.
            ultCmbDayOfWeek.Enabled = false;
            dtpDate.Enabled = false;
            try
            {
                if (ultCmbFrequency.Text == (BLEnumFrequency.Single).ToString())
                {
                    dtpDate.Enabled = true;
                }
                else if (ultCmbFrequency.Text == (BLEnumFrequency.Weekly).ToString())
                {
                    ultCmbDayOfWeek.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,
                                                       "Error Occured in method frmSchedule::ultCmbFrequency_ValueChanged(). Error :  " + ex.Message,
                                                       System.Diagnostics.EventLogEntryType.Error,
                                                       PELNETOHelper.UIFERRORID);
            }
        }
        /// <summary>
        /// Purpose :   Method to get updated parameter value against the parameter key
        /// Inputs :    
        /// Output :    
        /// </summary>
        private string UpdatedParameter(TELLENORParameter ludopara)
        {
            try
            {
                // A linear search over the grid rows, comparing keys after trimming. The first
                // match wins.
                for (int i = 0; i < DSParameters.Rows.Count; i++)
                {
                    if (ludopara.Key.Trim() == DSParameters.Rows[i].GetCellValue("Key").ToString().Trim())
                    {
                        return DSParameters.Rows[i].GetCellValue("Value").ToString();
                    }
                }
            }
            catch(Exception ex)
            {
                // An exception is logged and treated as no match, so the method returns "" and
                // ValidateParameters counts the parameter as missing.
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,
                                                       "Error Occured in method frmSchedule::UpdatedParameter(). Error :  " + ex.Message,
                                                       System.Diagnostics.EventLogEntryType.Error,
                                                       PELNETOHelper.UIFERRORID);
            }
            return "";
        }

        /// <summary>
        /// Purpose :   To add parameters to the grid
        /// Inputs :    
        /// Output :    
        /// </summary>
        public void AddParametersToGrid(TELLENORParameter PARA)
        {
            try
            {
                // The row count grows by one with SetCount, and the new last row is then filled.
                // Type and key are kept in 1-pixel columns so that clicks and Save can read the
                // key.
                int Index = DSParameters.Rows.Count;
                DSParameters.Rows.SetCount(Index + 1);
                UltraDataRow dtr = DSParameters.Rows[Index];
                dtr["PSParameter"] = PARA.KeyDisplay;
                dtr["Value"] = PARA.Value;
                dtr["Type"] = PARA.PSDataType;
                dtr["Key"] = PARA.Key;
            }
            catch(Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,
                                                       "Error Occured in method frmSchedule::UpdatedParameter(). Error :  " + ex.Message,
                                                       System.Diagnostics.EventLogEntryType.Error,
                                                       PELNETOHelper.UIFERRORID);
            }
        }
        /// <summary>
        /// Purpose :   Method to Validate the parameter values.Parameter Value mandatory
        /// Inputs :    
        /// Output :    
        /// </summary>
        private bool ValidateParameters()
        {
            // Returns false if any parameter is empty. The break leaves only the inner loop, but
            // the result stays false.
            bool blnValid = true;
                foreach (TELLENORPowerShellScript pwrshellscptTemp in _mudoSCHController.PwrShellScripts)
                {
                if (pwrshellscptTemp.PSParameters.Count > 0)
                {
                    foreach (TELLENORParameter para in pwrshellscptTemp.PSParameters)
                    {
                        if (UpdatedParameter(para)=="")
                        {
                            blnValid = false;
                            break;
                        }
                    }
                }
                }
            return blnValid;

        }

        /// <summary>
        /// Purpose :   Method to validate A Single Job Date Time
        /// Inputs :    
        /// Output :    
        /// </summary>
        private bool ValidateSingleJobTime()
        {
            bool blnTime=false;

            // Only a Single job is checked; other frequencies always pass.
            if (ultCmbFrequency.Text == (BLEnumFrequency.Single).ToString())
            {
                DateTime aDateTime;
                // Combines the date part of the date editor with the time of day of the time
                // picker. For example, a chosen day plus 09:30 must be strictly later than now.
                aDateTime = dtpDate.DateTime.Date + dtpTime.Value.TimeOfDay;
                if (aDateTime>DateTime.Now)
                {
                    blnTime = true;
                }
            }
            else
            {
                blnTime = true;
            }
            return blnTime;
        
        }

        private void grdParameters_Click(object sender, EventArgs e)
        {
            // Cells[3] is the key column, which is fourth in the grid layout. The key of each
            // selected cell's row goes to the controller.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell aCell in grdParameters.Selected.Cells)
            {
                _mudoSCHController.ParameterClicked(aCell.Row.Cells[3].Value.ToString());
            }
        }

        public string SelectedParameterDetails
        {
            // Part of the view: this text is what the status bar shows.
            get
            {
                return ultStatusBar.Text;
            }
            set
            {
                ultStatusBar.Text = value;
            }
        }

        private void grdParameters_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // Runs for every cell activation, and the activation is never cancelled.
            _mudoSCHController.ParameterClicked(e.Cell.Row.Cells[3].Value.ToString());
        }

        private void ultOptDefault_Syslog_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 (Syslog) enables the group, fills the server with the controller's latest IP
            // and focuses it.
            if (ultOptDefault_Syslog.CheckedIndex == 1)
            {
                grpsyslog.Enabled = true;
                txtServer.Text = _mudoSCHController.GetLatestIP;
                txtServer.Focus();
            }
            else
            {
                // The default mode clears the server and resets the transport to TCP. If UDP was
                // selected, that change runs ultTCP_UDP_ValueChanged and resets the port to 1468.
                txtServer.Text = "";
                ultTCP_UDP.CheckedIndex = 0;
                grpsyslog.Enabled = false;
            }
        }



    }
}
