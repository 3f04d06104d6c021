/*
 * Provides the shared state for an audit engine that consumes event-log entries: a thread-safe
 * list, an auto-reset notify event and a manual-reset stop event. Register hands the list and the
 * notify event to the manager, and StopAudit signals the stop event. Both events sit in one handle
 * array, so a single wait can react to either. Errors in these steps go to the event log and are
 * not rethrown.
 */
using System;
using System.Diagnostics;
using System.Threading;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Service.Manager;

namespace JALTETRA.WAR.Service.Base
{
    public abstract class BLBase
    {
        protected WaitHandle[] EventLogEntryAvailableOrStopRequested;
        /// <summary>
        /// Auto-reset, so each successful wait consumes the signal, and several signals before one
        /// wait wake the waiter only once.
        /// </summary>
        protected AutoResetEvent mareNotifyAvailableEvents = new AutoResetEvent(false);
        /// <summary>
        /// Manual-reset, so once set it stays signaled and every later wait on it returns at once.
        /// </summary>
        protected ManualResetEvent mArmEngineHasBeenRequestedToStop = new ManualResetEvent(false);
        protected PELNETOThreadSafeLinkList mudoAvailableEventsList;
        protected bool mblnArmEngineHasBeenRequestedToStopped;
        protected string mstrAuditSubSystemName = string.Empty;
        protected ManualResetEvent mArmEngineHasStopped = new ManualResetEvent(false);
        public abstract bool IsAlive { get; }
        
        public BLBase(string auditSubSystemName)
        {
            try
            {
                // Order matters: WaitHandle.WaitAny returns 0 when the notify event fired and 1
                // when a stop was requested.
                this.EventLogEntryAvailableOrStopRequested = new WaitHandle[] 
                    {this.mareNotifyAvailableEvents,  this.mArmEngineHasBeenRequestedToStop};
                mstrAuditSubSystemName = auditSubSystemName;
                this.mudoAvailableEventsList = new PELNETOThreadSafeLinkList();
            }
            catch (Exception e)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method BLBase::BLBase(). Error :  " + e.Message,
                    EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }
        public PELNETOThreadSafeLinkList AvailableEventsList
        {
            get { return this.mudoAvailableEventsList; }
        }

        public string AuditSubSystemName
        {
            get { return mstrAuditSubSystemName; }
        }

        public abstract void StartAudit(PELNETOManager EventLogManager);

        public virtual void StopAudit()
        {
            try
            {
                // The flag is set before the event, so a thread woken by the event already sees
                // the flag.
                mblnArmEngineHasBeenRequestedToStopped = true;
                mArmEngineHasBeenRequestedToStop.Set();
                ZENRENOLog.Log("PELNETOSilverBulletAudit::StopAudit: Setting flag for stopping audit",
                    TraceLevel.Verbose);
            }
            catch (Exception e)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method BLBase::StopAudit(). Error :  " + e.Message,
                    EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        protected void Register(PELNETOManager mudoEventLogManager)
        {
            try
            {
                // The manager receives the same list and event instances this object waits on.
                mudoEventLogManager.Register(mudoAvailableEventsList, mareNotifyAvailableEvents);
                ZENRENOLog.Log("PELNETOSilverBulletAudit::Register: Register available events",
                    TraceLevel.Verbose);
            }
            catch (Exception e)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method BLBase::Register(). Error :  " + e.Message,
                    EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }
        
    }
}
