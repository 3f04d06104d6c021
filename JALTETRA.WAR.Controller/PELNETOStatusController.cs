/*
 * Reads status entries through the data layer and adds them to a view's grid. Getstatus replaces
 * the held list from a path and keeps the old list if the read fails. LoadStatusView then pushes
 * each entry into the grid without clearing the grid first. The Status property hands out a
 * read-only wrapper over the held list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;

namespace JALTETRA.WAR.Controller
{
    public class PELNETOStatusController
    {
        private IStatusView  _IStatusview;
        private IList _Status;
        private TELLENORStatus _selectedStatus;

        /// <summary>
        /// Stores the view and the initial list, then registers the controller with the view. A
        /// failure there is logged.
        /// </summary>
        public PELNETOStatusController(IStatusView pstatusview,IList pStatus)
        {
            try
            {
                _IStatusview = pstatusview;
                _Status = pStatus;
                pstatusview.SetController(this);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOStatusController::PELNETOStatusController(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }

        }
        public IList Status
        {
            get { return ArrayList.ReadOnly(_Status); }
        }

        public void Getstatus(string pstrPath)
        {
            try
            {
                DAL.PELNETOStatusData objdata = new DAL.PELNETOStatusData();
                _Status = objdata.GetStatusData(pstrPath);
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOStatusController::Getstatus(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }

        /// <summary>
        /// Adds every held entry in list order and leaves any rows already in the grid in place.
        /// </summary>
        public void LoadStatusView()
        {
            try
            {
                 foreach (TELLENORStatus sta in _Status)
                {
                    _IStatusview.AddStatusToGrid(sta);
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOStatusController::LoadStatusView(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }
    }

    /// <summary>
    /// Contract for the status form: registering the controller and adding one row per status
    /// entry.
    /// </summary>
    public interface IStatusView
    {
        void SetController(PELNETOStatusController SCHcontroller);
        void AddStatusToGrid(TELLENORStatus STA);
    }
}
