using System;
using System.Collections;
using System.Diagnostics;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Enumerations;

namespace JALTETRA.WAR.Service.Manager
{
    /// <summary>
    /// Handles all the functionality regarding Scheduling.
    /// </summary>
    public class PELNETOManager
    {
        #region Declaration
        //Timer handling class reference.
        PELNETOScheduler mudoScheduler;
        
        //Used to stop the activities.
        private bool mblnCanSendEventsToConsumer = true;
        /// <summary>
        /// Once cleared by StopSendingEventsToConsumers, this flag is never set back to true by any
        /// code in this class.
        /// </summary>
        internal bool CanSendEventsToConsumer
        {
            get { return mblnCanSendEventsToConsumer; }
        }
        /// <summary>
        /// Starts signalled, so consumers waiting on it go straight through until
        /// StopSendingEventsToConsumers resets it.
        /// </summary>
        private System.Threading.ManualResetEvent mmreEventsCanBeSentToConsumerNotification = new System.Threading.ManualResetEvent(true);
        internal System.Threading.ManualResetEvent EventsCanBeSentToConsumerNotification
        {
            get { return mmreEventsCanBeSentToConsumerNotification; }
        }

        ///Reference to the schedule collection
        private ArrayList mudoSchedule = new ArrayList();
        
        ///Notifies whether new schedule is available
        private System.Threading.AutoResetEvent mareNotifyNewSchedulesAvailable = new System.Threading.AutoResetEvent(false);
        #endregion

        /// <summary>
        /// The method initializes the  PELNETOManager class properties.
        /// </summary>
        /// <param name="pudoSchedule">Reference to the schedule collection</param>
        public PELNETOManager(ArrayList pudoSchedule)
        {
            //Reference to the schedle collection
            mudoSchedule = pudoSchedule;
        }

        /// <summary>
        /// The method stop all the processing in the Service.
        /// </summary>
        public void StopSendingEventsToConsumers()
        {
            // Errors are written to the event log and swallowed, so a caller cannot tell whether
            // the scheduler thread actually stopped.
            try
            {
                ZENRENOLog.Log("PELNETOManager::StopSendingEventsToConsumers: Entering the method", TraceLevel.Verbose);

                //If the EventReader wishes to stop while it is not sending,
                if (!mblnCanSendEventsToConsumer)
                {
                    // A second call returns here, so Stop on the scheduler runs at most once per
                    // manager.
                    ZENRENOLog.Log("PELNETOManager::StopSendingEventsToConsumers: Already not sending events to consumers. Coming out.", TraceLevel.Verbose);

                    return;
                }

                //Tell all the EventReaderThreads wait before sending any more events to the collection.
                mblnCanSendEventsToConsumer = false;
                
                //Block sending events to consumers
                mmreEventsCanBeSentToConsumerNotification.Reset();

                //Stop the schedule thread
                mudoScheduler.Stop();

                // This line is reached only after mudoScheduler.Stop has returned, which waits for
                // the scheduler thread if it was running.
                ZENRENOLog.Log("PELNETOManager::StopSendingEventsToConsumers: Exiting the method", TraceLevel.Verbose);
            }
            catch (Exception lpexException)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOManager::StopSendingEventsToConsumers(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
            }
        }

        /// <summary>
        /// The method starts scheduling.
        /// </summary>
        public void Register(PELNETOThreadSafeLinkList mudoEventsAvailableList, System.Threading.AutoResetEvent pareNotifyMeEventsAvailable)
        {
            // Register must run before StopSendingEventsToConsumers or AssignNewSchedules, because
            // both use the scheduler created here. Before that it is null, and the resulting
            // exception is only logged.
            try
            {
                // The scheduler keeps this same ArrayList instance, so the list passed to the
                // constructor is the one it edits and removes expired entries from.
                mudoScheduler = new PELNETOScheduler(mudoSchedule, mareNotifyNewSchedulesAvailable);

                //Start Scheduling.
                mudoScheduler.Start(mudoEventsAvailableList, pareNotifyMeEventsAvailable);
            }
            catch (Exception lpexException)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOManager::Register(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
            }
        }

        /// <summary>
        /// This method assigns the new Schedules to the internal Schedule collection object
        /// </summary>
        /// <param name="pudoSchedule">New Schedules</param>
        public void AssignNewSchedules(ArrayList pudoSchedule)
        {
            // The list is replaced before the event is set, so the woken scheduler thread
            // recalculates against the new list. The list is handed over as is, with no lock and
            // no copy.
            try
            {
                //Assign the new Schedules
                mudoScheduler.SchSchedule = pudoSchedule;

                //Notify that new Schedules are available
                mareNotifyNewSchedulesAvailable.Set();
            }
            catch(Exception BLexem)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOManager::AssignNewSchedules(). Error :  " + BLexem.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
            }
        }
    }
}
