/*
 * Runs the scheduler as a Windows service. OnStart builds a PELNETOManager from the schedules read
 * at CONFIGFILEPath and hands it to the script worker, so the manager must exist before StartAudit
 * is called. It then watches that file's folder for the apply file, and the watcher's handler
 * reloads the same path into the same manager. OnStop disposes the watcher first, so no further
 * reloads are raised, and then stops the worker, the manager and the log in that order.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using JALTETRA.WAR.DAL;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Service.Manager;

namespace JALTETRA.WAR.Service.ProcessScripts
{
    /// <summary>
    /// The scheduler service: loads the schedules, starts the manager and the script worker, and
    /// reloads the schedules when the configuration program creates Apply.cfg.
    /// </summary>
    public class ZENRENOService : ServiceBase
    {
        private PELNETOHelper mudohelper = new PELNETOHelper();
        private PELNETOManager mudoWARManager;
        private PELNETOProcessScripts mudoProcessScripts;
        private FileSystemWatcher mApplyWatcher;

        public ZENRENOService()
        {
            ServiceName = "ZENRENOService";
        }

        public static void Main()
        {
            ServiceBase.Run(new ZENRENOService());
        }

        protected override void OnStart(string[] args)
        {
            ZENRENOLog.Log("ZENRENOService::OnStart: Entering the method", TraceLevel.Verbose);
            // Unlike the watcher setup below, a failure to read the schedules here is not caught,
            // so OnStart throws and the service does not start.
            mudoWARManager = new PELNETOManager(new PELNETOSchedulesData().GetSchedulesData(mudohelper.CONFIGFILEPath));
            mudoProcessScripts = new PELNETOProcessScripts();
            mudoProcessScripts.StartAudit(mudoWARManager);
            try
            {
                // Only Created is handled, so an apply file left over from before the start raises
                // nothing until it is removed and created again.
                mApplyWatcher = new FileSystemWatcher(Path.GetDirectoryName(mudohelper.CONFIGFILEPath), PELNETOHelper.APPLYFILE);
                mApplyWatcher.Created += new FileSystemEventHandler(ApplyFileCreated);
                mApplyWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method ZENRENOService::OnStart(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Hands the schedules saved by the configuration program to the manager, then removes
        /// Apply.cfg so that the next change creates it again.
        /// </summary>
        private void ApplyFileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                ZENRENOLog.Log("ZENRENOService::ApplyFileCreated: Reloading the schedules", TraceLevel.Verbose);
                // If the reload throws, the delete below is skipped and the apply file stays, so
                // no further Created event comes for it until it is removed.
                mudoWARManager.AssignNewSchedules(new PELNETOSchedulesData().GetSchedulesData(mudohelper.CONFIGFILEPath));
                File.Delete(e.FullPath);
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method ZENRENOService::ApplyFileCreated(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        protected override void OnStop()
        {
            if (mApplyWatcher != null)
            {
                mApplyWatcher.Dispose();
            }
            mudoProcessScripts.StopAudit();
            mudoWARManager.StopSendingEventsToConsumers();
            ZENRENOLog.Log("ZENRENOService::OnStop: Service stopped", TraceLevel.Verbose);
            // Disposed last so that the stop line above is written first.
            ZENRENOLog.Dispose();
        }
    }
}
