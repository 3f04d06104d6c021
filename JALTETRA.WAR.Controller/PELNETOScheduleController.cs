/*
 * Backs a schedule edit form. It holds the list of scripts chosen for the schedule, while the
 * schedules themselves are read from and written through the view's Schedules property. Save
 * writes the view's schedules to a file, logs any failure and rethrows it. The other members
 * derive values from those two lists: the last schedule's server address and port, the next free
 * id, every parameter of the chosen scripts, and one parameter's description for the detail pane.
 */
using System;
using System.Collections;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
namespace JALTETRA.WAR.Controller
{
    public class PELNETOScheduleController
    {
        private ISchedulesView _ISchview;
        /// <summary>
        /// Scripts chosen for the schedule being edited, passed in through the constructor's second
        /// argument.
        /// </summary>
        private IList _PwrShellScripts;
        public PELNETOScheduleController(ISchedulesView pSchview,IList pSchedule)
        {
            try
            {
                _ISchview = pSchview;
                _PwrShellScripts = pSchedule;
                pSchview.SetController(this);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduleController:: PELNETOScheduleController(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }

        }
        /// <summary>
        /// Returns the same list object as the field, cast to ArrayList.
        /// </summary>
        public IList PwrShellScripts
        {
            get { return (ArrayList)_PwrShellScripts; }
        }
        public void Save(string pstrFileName)
        {
            try
            {
                DAL.PELNETOSchedulesData objdata = new DAL.PELNETOSchedulesData();
                objdata.WritetoFile(pstrFileName,_ISchview.Schedules);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduleController:: Save(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
                // The caller must know that the schedules were not saved.
                throw;
            }
        }

        /// <summary>
        /// Server IP of the last schedule in the view's list, or an empty string when the list is
        /// empty. Each schedule's value overwrites the previous one, so only the last remains.
        /// </summary>
        public string GetLatestIP
        {
            get
            {
                string pstrserverip = "";
                try
                {
                    if (_ISchview.Schedules.Count > 0)
                    {
                        foreach (TELLENORSchedule sch in _ISchview.Schedules)
                        {
                            pstrserverip = sch.ServerIP;
                        }
                    }
                }
                catch (Exception ex)
                {
                    JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduleController:: GetLatestIP(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
                }
                return pstrserverip;
            }
        }
        /// <summary>
        /// Port of the last schedule in the view's list, found the same way as the IP, or an empty
        /// string when there are none.
        /// </summary>
        public string GetLatestPort
        {
            get
            {
                string pstrserverport = "";
                try
                {
                    if (_ISchview.Schedules.Count > 0)
                    {
                        foreach (TELLENORSchedule sch in _ISchview.Schedules)
                        {
                            pstrserverport = sch.ServerPort;
                        }
                    }
                }
                catch (Exception ex)
                {
                    JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduleController:: GetLatestPort(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
                }
                return pstrserverport;
            }
        }

        /// <summary>
        /// Flattens the parameters of every chosen script into one new list, in script order and
        /// then parameter order. If a script's parameter list cannot be read, the failure is logged
        /// and the parameters gathered so far are returned.
        /// </summary>
        public ArrayList GetSelectedParameters()
        {
            ArrayList dolParameters = new ArrayList();
            try
            {
                foreach (TELLENORPowerShellScript pwrshellscripts in PwrShellScripts)
                {
                    foreach (TELLENORParameter parameter in pwrshellscripts.PSParameters)
                    {
                        dolParameters.Add(parameter);
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduleController:: GetSelectedParameters(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }

            return dolParameters;
        }

        /// <summary>
        /// Next free schedule id: one more than the highest id in the view's list, so 1 for an
        /// empty list. With ids 2, 5 and 4, it returns 6.
        /// </summary>
        public int GetMaxID()
        {
            int intmaxid = 0;
            try
            {
                foreach (TELLENORSchedule sch in _ISchview.Schedules)
                {
                    if (sch.SchID > intmaxid)
                    {
                        intmaxid = sch.SchID;
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduleController:: GetMaxID(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
            return intmaxid + 1;
        }

        /// <summary>
        /// Shows the description of the parameter whose key matches. The loops do not stop at a
        /// match, so when scripts share a key, the description from the last one is shown.
        /// </summary>
        public void ParameterClicked(string selectedParameterKey)
        {
            try
            {
                foreach (TELLENORPowerShellScript pwrshellscripts in PwrShellScripts)
                {
                    foreach (TELLENORParameter param in pwrshellscripts.PSParameters)
                    {
                        if (param.Key  == selectedParameterKey)
                        {
                            _ISchview.SelectedParameterDetails = param.KeyDescription;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOConfigureController::ScheduleClicked(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }

    }
    /// <summary>
    /// Contract for the schedule edit form. Its Schedules list is what Save writes and what the id
    /// and address lookups read.
    /// </summary>
    public interface ISchedulesView
    {
        void SetController(PELNETOScheduleController SCHcontroller);
        void Save();
        ArrayList Schedules  { get; set; }
        string SelectedParameterDetails { get; set; }
    }
}
