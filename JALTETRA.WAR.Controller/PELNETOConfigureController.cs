/*
 * Mediates between a schedule grid view and the schedules data layer. The constructor registers
 * the controller with the view. LoadSCHView replaces the held list from a file and pushes each
 * schedule into the grid, and ScheduleClicked fills the detail panes for one schedule.
 * DeleteSchedules and RunNow change the held list in memory using the ids the view reports as
 * selected, then write the whole list back to the given file, so the list must have been loaded
 * first. ApplyClicked hands a path to the data layer. Every public method logs failures to the
 * event log instead of throwing.
 */
using System;
using System.Collections;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;

namespace JALTETRA.WAR.Controller
{
    public class PELNETOConfigureController
    {
        /// <summary>
        /// View that receives grid rows and detail text and supplies the ids of the selected rows.
        /// </summary>
        private IConfiguresView _ISchview;
        /// <summary>
        /// Held schedule list. The constructor sets it, each load replaces it, and a failed load
        /// sets it to null. Members cast it to ArrayList when they pass it on.
        /// </summary>
        private IList _Schedules;
        /// <summary>
        /// Schedule picked most recently through ScheduleClicked.
        /// </summary>
        private TELLENORSchedule _selectedSchedule;
        /// <summary>
        /// Lock object held for the whole clear, reload and fill sequence in LoadSCHView.
        /// </summary>
        private readonly object _loadLock = new object();

        /// <summary>
        /// Stores the view and the initial list, then calls SetController so the view can call
        /// back. If that call fails, the error is logged and the object is still created with both
        /// fields set.
        /// </summary>
        public PELNETOConfigureController(IConfiguresView pSchview,IList pSchedule)
        {
            try
            {
                _ISchview = pSchview;
                _Schedules = pSchedule;
                pSchview.SetController(this);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::PELNETOConfigureController(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }

        /// <summary>
        /// Returns the held list itself, cast to ArrayList, so callers get the same object the
        /// controller changes, not a copy.
        /// </summary>
        public IList Schedules
        {
            get { return (ArrayList)_Schedules; }
        }
        

        /// <summary>
        /// Rebuilds the grid from the schedules stored in the given file.
        /// </summary>
        public void LoadSCHView(string pstrFileName)
        {
            try
            {
                // Reloads come from the UI thread, the form's workers and the watcher; one runs
                // at a time, so their rows do not interleave.
                lock (_loadLock)
                {
                    _ISchview.ClearSCHGrid();
                    // The grid is cleared before reloading. If the load fails, the grid stays empty
                    // and no list is held.
                    GetSchedules(pstrFileName);
                    // GetSchedules sets the list to null on any read failure, and this check keeps
                    // the loop from running over null.
                    if (_Schedules != null)
                    {
                        foreach (TELLENORSchedule sch in _Schedules)
                        {
                            _ISchview.AddSchedulesToGrid(sch);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::LoadSCHView(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }

        }
        /// <summary>
        /// Replaces the held list with what the data layer reads from the file, using a new data
        /// object for each call.
        /// </summary>
        private void GetSchedules(string pstrFileName)
        {
            try
            {
                DAL.PELNETOSchedulesData objdata = new DAL.PELNETOSchedulesData();
                _Schedules = objdata.GetSchedulesData(pstrFileName);
            }
            catch (Exception ex)
            {
                // Null marks a failed read, so LoadSCHView skips filling the grid. Later id
                // lookups over the list then fail and are logged.
                _Schedules = null;
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::GetSchedules(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }

        /// <summary>
        /// Builds three text blocks for the detail panes: destination settings, one entry per
        /// script, and every parameter of every script. The panes are cleared first, so if a later
        /// step throws, they stay cleared and the error is logged.
        /// </summary>
        private void updateViewDetailValues(TELLENORSchedule sch)
        {
            try
            {
                _ISchview.ClearSelectedScheduleDetails();
                string pstralldetails = "";
                string pstrSyslogdetails = "";
                string pstrselectedscriptDetails = "";
                // A blank or whitespace IP means the schedule has no destination set, so a fixed
                // default text replaces the IP, port and type lines.
                if (sch.ServerIP.Trim() != "")
                {
                    pstrSyslogdetails += "IP       : " + sch.ServerIP + System.Environment.NewLine +
                            "Port    : " + sch.ServerPort + System.Environment.NewLine +
                            "Type   : " + sch.OutputType + System.Environment.NewLine;
                }
                else
                {
                    pstrSyslogdetails = "LT Auditor+ settings (Default)";
                }
                _ISchview.SelectedSyslogDetails = pstrSyslogdetails;

                pstrSyslogdetails = "";
                foreach (TELLENORPowerShellScript psc in sch.Pwrshellscripts)
                {
                    // Each entry is the script name, a blank line, the trimmed description and a
                    // line of asterisks, so the entries read as separate blocks.
                    pstrselectedscriptDetails += pstrSyslogdetails + psc.PSCName + System.Environment.NewLine + System.Environment.NewLine + psc.PSCAbout.Trim() + System.Environment.NewLine + "\n*********************************\n";
                    // Scripts without parameters are skipped. The parameters of all scripts run
                    // together in one text, each shown as its display key and value.
                    if (psc.PSParameters != null)
                    {
                        foreach (TELLENORParameter param in psc.PSParameters)
                        {
                            pstralldetails = pstralldetails + "Parameter : " + param.KeyDisplay + System.Environment.NewLine
                                 + "Value  : " + param.Value + System.Environment.NewLine;
                        }
                    }
                }
                _ISchview.SelectedScriptDetails = pstrselectedscriptDetails;
                _ISchview.SelectedParameterDetails = pstralldetails;
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::updateViewDetailValues(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }
        

        /// <summary>
        /// Finds the first schedule whose id matches, records it as selected and fills the detail
        /// panes. An unknown id changes nothing.
        /// </summary>
        public void ScheduleClicked(int selectedScheduleId)
        {
            try
            {
                foreach (TELLENORSchedule sch in _Schedules)
                {
                    if (sch.SchID == selectedScheduleId)
                    {
                        _selectedSchedule = sch;
                        updateViewDetailValues(sch);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::ScheduleClicked(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }
        /// <summary>
        /// Passes the path to the data layer and returns its result, or false when the call throws.
        /// </summary>
        public bool ApplyClicked(string pstrFilePath)
        {
            try
            {
                DAL.PELNETOSchedulesData objdata = new DAL.PELNETOSchedulesData();
                return objdata.CreateApplyFile(pstrFilePath);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::ApplyClicked(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
                return false;
            }
        }
        /// <summary>
        /// Removes every selected schedule from the held list, then rewrites the file with what
        /// remains. Ids that match no schedule are ignored.
        /// </summary>
        public void DeleteSchedules(string pstrFileName)
        {
            try
            {
                // Each item the view returns must be a boxed int. Any other item throws on the
                // foreach cast, the error is logged and the file is not written.
                ArrayList selectedScheduleIds = _ISchview.GetSelectedSchedules();
                foreach (Int32 selectedScheduleId in selectedScheduleIds)
                {
                    foreach (TELLENORSchedule sch in _Schedules)
                    {
                        if (sch.SchID == selectedScheduleId)
                        {
                            // The break leaves the inner loop right after the removal, because an
                            // ArrayList enumerator throws if it moves on after its list has
                            // changed.
                            _Schedules.Remove(sch);
                            break;
                        }
                    }
                }

                // The file is written even when no id matched, and then holds the list as it was
                // last loaded.
                DAL.PELNETOSchedulesData objdata = new DAL.PELNETOSchedulesData();
                objdata.WritetoFile(pstrFileName, (ArrayList)_Schedules);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::DeleteSchedules(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }

        /// <summary>
        /// Adds a one-time copy of each selected schedule, set to start ten seconds from now, then
        /// rewrites the file with the longer list. The source schedules are left unchanged.
        /// </summary>
        public void RunNow(string pstrFileName)
        {
            try
            {
                ArrayList selectedScheduleIds = _ISchview.GetSelectedSchedules();
                foreach (Int32 selectedScheduleId in selectedScheduleIds)
                {
                    foreach (TELLENORSchedule sch in _Schedules)
                    {
                        if (sch.SchID == selectedScheduleId)
                        {
                            TELLENORSchedule newSch = new TELLENORSchedule();
                            // The maximum is read again for each copy, and earlier copies are
                            // already in the list, so the ids keep rising. With ids 3 and 7 both
                            // selected, the copies get 8 and then 9.
                            newSch.SchID = GetMaxScheduleID()+1;
                            foreach (TELLENORPowerShellScript psc in sch.Pwrshellscripts)
                            {
                                // Each script is copied by name, details, description and
                                // parameters, with an empty string as the fourth argument.
                                TELLENORPowerShellScript objnewpsc = new TELLENORPowerShellScript(psc.PSCName,psc.PSCDetails,psc.PSCAbout,"", psc.PSParameters);
                                newSch.Pwrshellscripts.Add(objnewpsc);
                            }
                            newSch.SchDesc = sch.SchDesc;
                            // Runtime is ten seconds after now and the frequency is Single.
                            // Description, day and destination settings come from the source
                            // schedule.
                            newSch.Runtime = DateTime.Now.AddSeconds(10);
                            newSch.RunDate = DateTime.Now;
                            newSch.Frequency = Enumerations.BLEnumFrequency.Single;
                            newSch.DayOfWeek = sch.DayOfWeek;
                            newSch.ServerIP = sch.ServerIP;
                            newSch.ServerPort = sch.ServerPort;
                            newSch.OutputType = sch.OutputType;
                            // The break here also leaves the loop over the list that was just
                            // grown, which the enumerator would otherwise reject.
                            _Schedules.Add(newSch);
                            break;
                        }
                    }
                }
                DAL.PELNETOSchedulesData objdata = new DAL.PELNETOSchedulesData();
                objdata.WritetoFile(pstrFileName, (ArrayList)_Schedules);

            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::RunNow(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }


        public void createWatcher()
        {
        }

        /// <summary>
        /// Returns the highest schedule id in the held list, or 0 when the list is empty or cannot
        /// be read. RunNow adds one to get a new id.
        /// </summary>
        public int GetMaxScheduleID()
        {
            int intmaxid = 0;
            try
            {
                foreach (TELLENORSchedule sch in _Schedules)
                {
                    if (sch.SchID > intmaxid)
                    {
                        intmaxid = sch.SchID;
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::GetMaxScheduleID(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
            return intmaxid;
        }
    }
    /// <summary>
    /// Contract the schedule grid form implements, so the controller can fill its grid, read its
    /// selection and set the detail text.
    /// </summary>
    public interface IConfiguresView
    {
        void SetController(PELNETOConfigureController SCHcontroller);
        void ClearSCHGrid();
        void AddSchedulesToGrid(TELLENORSchedule SCH);
        ArrayList GetSelectedScripts();
        string SelectedPwrshellscriptsAbout { get; set; }
        void ClearSelectedDetails();
        ArrayList GetSelectedSchedules();
        string SelectedSchedule { get; set; }
        void ClearSelectedScheduleDetails();
        string SelectedSyslogDetails { get; set; }
        string SelectedScriptDetails { get; set; }
        string SelectedParameterDetails { get; set; }
    }
}
