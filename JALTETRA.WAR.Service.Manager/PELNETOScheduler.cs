using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.Enumerations;

namespace JALTETRA.WAR.Service.Manager
{
	/// <summary>								
	/// Provides middle tier source functionalities
	/// </summary>
	internal class PELNETOScheduler
	{
		#region Declaration
    
		/// <summary>
		/// Written by the scheduler thread and read by Stop on another thread. There is no lock or
		/// volatile, so Stop may see a stale value.
		/// </summary>
		private bool mblnTheEventLogReaderThreadIsActive = false;

		/// <summary>
		/// Checked by the scheduler loop after every wait. Stop sets it before signalling, so the
		/// woken thread sees the request and leaves.
		/// </summary>
		private bool mblnStopWasRequested = false;
    
		#region Scheduling

		/// <summary>
		/// Set by Stop, but the scheduler thread never waits on it.
		/// </summary>
		private System.Threading.ManualResetEvent mmreTheThreadHasBeenRequestedToStop = new System.Threading.ManualResetEvent(false);
		private System.Threading.AutoResetEvent mareTheReaderHasStoppedSendingSyssToConsumer = new System.Threading.AutoResetEvent(false);
		/// <summary>
		/// Manual reset, so once the thread has ended, every later Stop call waits on it and
		/// returns at once; Start resets it for the new thread.
		/// </summary>
		private System.Threading.ManualResetEvent mmreTheSilverBulletReaderThreadHasStopped = new System.Threading.ManualResetEvent(false);
		/// <summary>
		/// Replaced in Start by the consumer's event. The wait array built in the constructor still
		/// holds this original instance, so the consumer event is never among the handles waited
		/// on.
		/// </summary>
		private System.Threading.AutoResetEvent mNotifyScheduletoExecute = new System.Threading.AutoResetEvent(false);
		
		//Collection of WAR which will be maintained by this class Scheduler instance.
		private ArrayList mudoSchSchedule = new ArrayList();
		/// <summary>
		/// Setting this swaps the whole list. Other threads set it while the scheduler thread may
		/// be iterating it, and no lock guards the swap.
		/// </summary>
		public ArrayList  SchSchedule
		{
			set { mudoSchSchedule = value; }
			get { return mudoSchSchedule; }
		}

		//Signalled when the scheduler is requested to stop.
		private System.Threading.AutoResetEvent mmreTheWaitforNextRead = new System.Threading.AutoResetEvent(false);
		
		/// <summary>
		/// Holds the current time of the previous loop pass. If the clock reads earlier than this,
		/// it has been set back, and daily and weekly times are rebuilt.
		/// </summary>
		DateTime mdtOldDate = DateTime.MinValue;
		
		private System.Threading.Thread mthrSilverBulletReaderThread;
		
		/// <summary>
		/// A reference to the queue that we're supposed to write into.
		/// </summary>
		private PELNETOThreadSafeLinkList mudoEventsCollection;

		/// <summary>
		/// Get current date and time.
		/// </summary>		
		DateTime dtCurrentDateTime;

		/// <summary>
		/// Notify whether new Schedules are available.
		/// </summary>
		private System.Threading.AutoResetEvent mareNotifyNewSchedulesAvailable = new System.Threading.AutoResetEvent(false);

		/// <summary>
		/// Array of Handles
		/// </summary>
		System.Threading.WaitHandle[] mwhTheNewSchedulesAvailableOrNotifySchedulestoExecute;

		#endregion
    
		#endregion
    
		#region Constructor

		/// <summary>
		/// The method initializes the PELNETOScheduler class properties.
		/// </summary>
		/// <param name="pudoSchedule">Reference to the schedule collection</param>
		/// <param name="pareNotifyNewSchedulesAvailable">Notifies whether new schedule is available</param>
		public PELNETOScheduler(ArrayList pudoSchedule, System.Threading.AutoResetEvent pareNotifyNewSchedulesAvailable)
		{
			// The constructor never throws. A failure only leaves the wait-handle array null, and
			// the first wait on it then fails inside the thread loop.
			try
			{
				ZENRENOLog.Log("PELNETOScheduler::PELNETOScheduler: Entering the method", TraceLevel.Verbose);

				//Reference to SchSchedule collection will be maintained by this Scheduler instance
				mudoSchSchedule = pudoSchedule; 
        
				//notify if new WAR are available
				mareNotifyNewSchedulesAvailable = pareNotifyNewSchedulesAvailable;

				//Store the two events in a list of handles. one is to notify new Schedule available and the other to notify a Schedule needs to be executed.
				//The scheduler thread waits on these handles.
				mwhTheNewSchedulesAvailableOrNotifySchedulestoExecute = new WaitHandle[] {mareNotifyNewSchedulesAvailable, mNotifyScheduletoExecute};

				ZENRENOLog.Log("PELNETOScheduler::PELNETOScheduler: Exiting the method", TraceLevel.Verbose);
			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::PELNETOScheduler(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}
		}
		#endregion

		#region Methods
    
		/// <summary>
		/// The method sets SilverBulletReaderThread properties.
		/// </summary>
		/// <param name="pudoEventsCollection">Reference of the EventCollection</param>
		/// <param name="pScheduletoExecute">Notify whether schedule needs to be executed</param>
		/// <returns>True on Successful completion, false otherwise.</returns>
		public bool Start(PELNETOThreadSafeLinkList pudoEventsCollection, System.Threading.AutoResetEvent pScheduletoExecute)
		{
			// Start may run more than once. Each call creates a new thread and overwrites the
			// stored reference to the previous one.
			ZENRENOLog.Log("PELNETOScheduler::Start: Entering the method", TraceLevel.Verbose);
			
			//set flag
			bool lblnRetValue = false;

			try
			{
				mblnStopWasRequested = false;
        
				//Notify that Schedule needs to be execute
				mNotifyScheduletoExecute = pScheduletoExecute;
        
				//RecordsCollection
				mudoEventsCollection = pudoEventsCollection;
        
				//Start scheduling the WAR in a thread.
				mthrSilverBulletReaderThread = new Thread(new ThreadStart(SchedulerThread));
				// Highest priority lets the thread wake close to the due second even while the
				// service is busy.
				mthrSilverBulletReaderThread.Name = "Scheduler Thread: ";
				//Run the scheduler thread at the highest priority
				mthrSilverBulletReaderThread.Priority = ThreadPriority.Highest;
				// Marked active before it starts, so a Stop that comes at once still waits for it.
				mmreTheSilverBulletReaderThreadHasStopped.Reset();
				mblnTheEventLogReaderThreadIsActive = true;
				mthrSilverBulletReaderThread.Start();

				ZENRENOLog.Log("PELNETOScheduler::Start: Starting Scheduler thread", TraceLevel.Verbose);

				//set flag
				lblnRetValue = true;

				ZENRENOLog.Log("PELNETOScheduler::Start: Exiting the method", TraceLevel.Verbose);
			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::Start(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}

			//Return flag
			return lblnRetValue;
		}

		/// <summary>
		/// The method stops all the processing in the thread.
		/// </summary>
		public void Stop()
		{
			// Stop sets the flag before signalling. The woken thread tests the flag straight after
			// WaitAny, so it exits instead of queueing jobs.
			ZENRENOLog.Log("PELNETOScheduler::Stop: Entering the method", TraceLevel.Verbose);

			try
			{
				//Set the stop requested flag
				mblnStopWasRequested = true;
        
				//Signal the Schedule event to wake up the Schedule thread
				mareNotifyNewSchedulesAvailable.Set();

				//Signal the EventLogReaderThread to stop
				mmreTheThreadHasBeenRequestedToStop.Set();

				//Signal the WAR set event 
				mmreTheWaitforNextRead.Set();

				//Wait for the Schedule Thread to stop
				if(mblnTheEventLogReaderThreadIsActive)
				{
					//wait till the timer thread signals that it has completed execution
					mmreTheSilverBulletReaderThreadHasStopped.WaitOne();					
				}
			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::Stop(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}

			ZENRENOLog.Log("PELNETOScheduler::Stop: Exiting the method", TraceLevel.Verbose);			
		}

		/// <summary>
		/// The method schedules WAR.
		/// </summary>
		void SchedulerThread()
		{
			// This method is the body of the scheduler thread. Each pass recalculates due times,
			// finds the earliest group of jobs, waits until it is due or until a wake-up, and
			// queues the group if the wait timed out.
			ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: Entering the method", TraceLevel.Verbose);
    
			//Get current time and set a variable to this time.
			DateTime ldttime = DateTime.Now;

			//Schedule class reference.
			TELLENORSchedule loMSchedule;

			//Scheduling timespan
			TimeSpan loTimeSpan;
        
			//Temporary Schedule collection for processing
			ArrayList ludoSchCollection = new ArrayList();

			try
			{		
                // Also set by Start before the thread runs, so a Stop call made before this line
                // still waits for the thread.
                mblnTheEventLogReaderThreadIsActive=true;
            
				while ( !mblnStopWasRequested )
				{
					//set current time
					dtCurrentDateTime = DateTime.Now;

					try
					{
						// Recalculated on every pass, because a wake-up can mean a new list, a
						// stop request, or that the jobs just queued are due again.
						CalculateAllSchedulesNextRunTime(dtCurrentDateTime);

						// Null means the list is empty or no entry was picked. If GetTheSchedules
						// fails, it returns an empty list instead, and indexing [0] below then
						// throws into the catch.
						ludoSchCollection = GetTheSchedules();
																		
						//No WAR available or some other error. Wait for one hour anyway.
						if(ludoSchCollection == null)
						{
							// This computes a one-hour timeout. A new list or a stop request wakes
							// the thread earlier, because both signal the first handle.
							loTimeSpan = DateTime.Now.AddHours(1).Subtract(DateTime.Now);

							//Wait for one hour 
							WaitHandle.WaitAny( mwhTheNewSchedulesAvailableOrNotifySchedulestoExecute,loTimeSpan, false );
							// After waking, the pass starts again at the top, so stop requests and
							// new lists are handled there.
							continue;
						}
                        
						//Top most Schedule reference - this will be needed while loging
						loMSchedule=(TELLENORSchedule)ludoSchCollection[0];
    
						// Every job in ludoSchCollection shares this job's NextExecutionDateTime,
						// so its time stands for the whole batch.
						ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: The current date time is: " + dtCurrentDateTime.ToString(), TraceLevel.Verbose);						
						ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: The Schedule: " + loMSchedule.SchID + " with the NextExecutionDateTime: " + loMSchedule.NextExecutionDateTime.ToString() +  " is waiting now...", TraceLevel.Verbose);						

						//find the next execution time
						DateTime loNextDateTime = loMSchedule.NextExecutionDateTime;
						// The extra second makes the timeout end just after the due time, not at
						// it. The next recalculation then finds NextExecutionDateTime at or before
						// now and moves it forward. For example, a job due at 10:00:00 when it is
						// 09:59:30 gives a 31-second wait.
						loNextDateTime = loNextDateTime.AddSeconds(1);
						loTimeSpan = loNextDateTime.Subtract(dtCurrentDateTime);
						// An overdue job would give a negative span, and WaitAny rejects negatives
						// other than infinite. Clamping to zero makes the wait return at once as a
						// timeout.
						if (loTimeSpan < new TimeSpan(0))
							loTimeSpan = new TimeSpan(0);
						ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: The next Schedule: " + loMSchedule.SchID + " will run in " + loTimeSpan.TotalMinutes.ToString() +  " minutes", TraceLevel.Verbose);						
    
						//Entry to Event Log
						PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "The next Schedule: " + loMSchedule.SchID + " will run in " + loTimeSpan.ToString("d'd 'h'h 'm'm 's's'"), EventLogEntryType.Information , (int)LogEvents.ScheduledEventStart);

						// WaitAny takes at most Int32.MaxValue ms (about 24.8 days). A job further
						// off is waited for that long, then the pass starts again without queueing.
						if (loTimeSpan.TotalMilliseconds > Int32.MaxValue)
						{
							WaitHandle.WaitAny(mwhTheNewSchedulesAvailableOrNotifySchedulestoExecute, TimeSpan.FromMilliseconds(Int32.MaxValue), false);
							continue;
						}

						//wait till the arrival date or till new WAR is available or an event is requested to be stopped		
						int returnValue = WaitHandle.WaitAny(mwhTheNewSchedulesAvailableOrNotifySchedulestoExecute, loTimeSpan, false);
						
						// dtCurrentDateTime is not refreshed after the wait, so this logs the time
						// taken before waiting.
						ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: The current date time after refresh is: " + dtCurrentDateTime.ToString(), TraceLevel.Verbose);						
        
						//Timer was requested to stop.				
						if(mblnStopWasRequested)
						{
							// Leaves without queueing, even if the wait had timed out, so no jobs
							// are pushed after a stop request.
							break;
						}
                        
						//The wait timed out, so the Schedules are due
						if(returnValue == WaitHandle.WaitTimeout)
						{
							// Jobs are queued only when the wait timed out. A wake for new
							// schedules skips queueing and recalculates.
							for (int i = 0; i < ludoSchCollection.Count; i++)
							{
								//Get next schedule
								loMSchedule=(TELLENORSchedule)ludoSchCollection[i];

								//Add it to queue for package creation
								mudoEventsCollection.Push(loMSchedule);
							}

							//Notify Removeschedule thread that Schedule needs to be executed.
							mNotifyScheduletoExecute.Set();							
						}
						// Assigned again after the catch below, so mdtOldDate advances even when a
						// pass fails.
						mdtOldDate = dtCurrentDateTime;
					}
                    
					catch(Exception lpexException)
					{
						// A failure in one pass is logged and the loop carries on. A pass that
						// keeps failing repeats with no wait, which can spin the CPU.
						ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: Error occured while getting WAR settings: Exception : " + lpexException.Message, TraceLevel.Verbose);
		
						PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::SchedulerThread(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
					}
					// Recorded after every pass, so the next pass can compare against it to detect
					// the clock being set back.
					mdtOldDate = dtCurrentDateTime;
				}
			}
			catch(Exception lpexException)
			{
				// Reached only if the outer code throws, for example from the logging call. After
				// this the thread ends.
				ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: Error occured while getting WAR settings: Exception : " + lpexException.Message, TraceLevel.Verbose);
			
				// The finally block below still runs, so Stop will not hang on a thread that died
				// here.
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::SchedulerThread() (Outer). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}
			finally
			{
				//Thread has stopped
				mblnTheEventLogReaderThreadIsActive = false;

				//set the event to signal that the thread is waiting for the WAR thread to set event to continue
				mmreTheSilverBulletReaderThreadHasStopped.Set();

				//Signal the silver bullet thread that this thread has stopped and it can
				//go ahead with its processing
				mareTheReaderHasStoppedSendingSyssToConsumer.Set();
			}
			ZENRENOLog.Log("PELNETOScheduler::SilverBulletReaderThread: Exiting the method", TraceLevel.Verbose);
		}

		/// <summary>
		/// This function calculates the next runtime of all the Schedules
		/// </summary>
		/// <param name="currentDateTime">Current date and time</param>
		private void CalculateAllSchedulesNextRunTime(DateTime currentDateTime)
		{
			// Iterates backwards so that RemoveAt(i) does not shift the entries still to be
			// visited.
			ZENRENOLog.Log("PELNETOScheduler::CalculateAllSchedulesNextRunTime: Entered the method", TraceLevel.Verbose);

			try
			{
                //Reference to a single Schedule 
				TELLENORSchedule luoSchedule;

				// mudoSchSchedule is read each pass without a lock. If another thread swaps or
				// edits the list mid-loop, it can throw, and the catch only logs it.
				for (int i = this.mudoSchSchedule.Count - 1; i >= 0; i--)
				{
					//Get a schedule
					luoSchedule = (TELLENORSchedule)this.mudoSchSchedule[i];

					//Check for WAR which needs to be removed from the collection
					if (this.IsSingleScheduleToBeRemoved(luoSchedule, currentDateTime))
					{
						//Remove the Schedule
						this.mudoSchSchedule.RemoveAt(i);
					}
					else
					{
						// Updated in place on the shared TELLENORSchedule object, so the new time
						// persists across passes.
						CalculateScheduleNextRunTime(luoSchedule, currentDateTime);
					}
				}
			}
			catch(Exception lpexException)
			{
				ZENRENOLog.Log("PELNETOScheduler::CalculateAllSchedulesNextRunTime(): Error occured. Exception : " + lpexException.Message, TraceLevel.Verbose);
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::CalculateAllSchedulesNextRunTime(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}
			ZENRENOLog.Log("PELNETOScheduler::CalculateAllSchedulesNextRunTime: Exiting the method", TraceLevel.Verbose);
		}

		/// <summary>
		/// The method decides if this Schedule entry has fulfilled its need wrt S- type schedule
		/// </summary>
		/// <param name="ludoSchedule">reference to the Schedule</param>
		/// <param name="currentDateTime">current date time</param>
		/// <returns>True if Single schedule's next execution time has passed, false otherwise</returns>
		private bool IsSingleScheduleToBeRemoved(TELLENORSchedule ludoSchedule, DateTime currentDateTime)
		{
			// A one-time job is dropped once its ScheduleTime is at or before now. It has then
			// already been queued by the previous pass's timeout.
			try
			{
				// The test uses ScheduleTime, not NextExecutionDateTime. A one-time job whose
				// ScheduleTime is in the past is removed here before it can run.
				if (ludoSchedule.Frequency   == BLEnumFrequency.Single &&
					ludoSchedule.ScheduleTime <= currentDateTime)
				{
					//The Schedule has run its time
					return true;
				}
			}
			catch(Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::IsSingleScheduleToBeRemoved(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}

			//Schedule has not yet done its business
			return false;
}
		
		/// <summary>
		/// Calculates what is the next time for execution
		/// </summary>
		/// <param name="ludoSchedule">Current Schedule</param>
		/// <param name="currentDateTime">Current Date and time</param>
		private void CalculateScheduleNextRunTime(TELLENORSchedule ludoSchedule, DateTime currentDateTime)
		{
			// NextExecutionDateTime of MinValue marks a job not yet initialised, which takes its
			// ScheduleTime as the first run; a weekly job takes the schedule's DayOfWeek.
			try
			{
				// The clock-back branch runs before the overdue check. Its rebuilt time then goes
				// through the overdue check too.
				ZENRENOLog.Log("PELNETOScheduler::CalculateScheduleNextRunTime: Entered the method", TraceLevel.Verbose);
				
				//This is the first run after the complete scheduler has started executing. We have
				//just read the schedule from configuration file. read the WAR time and decide the
				//next scheduler time
				if (ludoSchedule.NextExecutionDateTime == DateTime.MinValue)
				{
					// Daily and weekly runs keep only the hour, minute and second of this value.
					// Weekly runs take the schedule's DayOfWeek, so their first run is set here.
					ludoSchedule.NextExecutionDateTime = ludoSchedule.ScheduleTime;
					if (ludoSchedule.Frequency == BLEnumFrequency.Weekly)
					{
						UpdateWeeklyScheduleDateTime(ludoSchedule, currentDateTime);
					}
				}

                
                //The clock on our system has been adjusted. let us also sort out our Schedules as per the
				//clock adjustment.
				if (currentDateTime < mdtOldDate)
				{
					//Depending on the frequency find the next scheduling time
					switch (ludoSchedule.Frequency)
					{
						// Daily and weekly jobs are rebuilt from the current date, so a time
						// pushed into the future by the clock change is pulled back.
						case BLEnumFrequency.Daily :
						UpdateDailyScheduleDateTime(ludoSchedule, currentDateTime);
						break;
						case BLEnumFrequency.Weekly :
						UpdateWeeklyScheduleDateTime(ludoSchedule, currentDateTime);
						break;
						// Any other frequency is made due now, so it fires on the next timeout.
						default:
							// For a one-time job, the overdue check below then moves this to one
							// second after now.
							ludoSchedule.NextExecutionDateTime = currentDateTime;
							break;
					}
				}

                
				//The current time has passed the NextScheduletime. The next Schedule run time 
				//will be set according to the Frequency and ScheduleTime  of next Schedule run
				if (ludoSchedule.NextExecutionDateTime <= currentDateTime)
				{
					//Depending on the frequency find the next scheduling time
					switch (ludoSchedule.Frequency)
					{
                        
						// Given the removal step, this branch is reached only with ScheduleTime
						// after now, so the else branch applies. The +1 second branch is left for
						// a time exactly equal to now.
						case Enumerations.BLEnumFrequency.Single :
							//check whether current date time is behind schedule time
							if(ludoSchedule.ScheduleTime < currentDateTime)
							{
								ludoSchedule.NextExecutionDateTime = currentDateTime.AddSeconds(1);
							}
							else
							{
								ludoSchedule.NextExecutionDateTime = ludoSchedule.ScheduleTime;	
							}
							break;
						case Enumerations.BLEnumFrequency.Daily :
							UpdateDailyScheduleDateTime(ludoSchedule, currentDateTime);
							break;
						case Enumerations.BLEnumFrequency.Weekly :
							UpdateWeeklyScheduleDateTime(ludoSchedule, currentDateTime);
							break;
						// Other frequencies are left unchanged and, once overdue, keep firing on
						// every pass.
						default:
							break;
					}
				}
				ZENRENOLog.Log("PELNETOScheduler::CalculateScheduleNextRunTime: Exiting the method", TraceLevel.Verbose);

			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::CalculateScheduleNextRunTime(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);

				ZENRENOLog.Log("PELNETOScheduler::CalculateScheduleNextRunTime: Error while trying to change the NextScheduleTime up the Schedule: " + ludoSchedule.SchID + ". Exception: " + lpexException.ToString(), TraceLevel.Error); 
			}
		}

		/// <summary>
        /// The method updates the NextScheduletime according to the execution time for the daily type schedule.
		/// </summary>
		/// <param name="ludoSchedule">Schedule object</param>
		/// <param name="currentDateTime">Current date and time</param>
		private void UpdateDailyScheduleDateTime(TELLENORSchedule ludoSchedule, DateTime currentDateTime)
		{
			// Uses whole seconds only. Milliseconds are dropped, so a job due within the same
			// second counts as passed.
			try
			{
				//Current time - only the time part - date part will be zero
				TimeSpan lts = new TimeSpan(currentDateTime.Hour, currentDateTime.Minute, currentDateTime.Second);

				//Schedule time
				TimeSpan lte = new TimeSpan(ludoSchedule.NextExecutionDateTime.Hour, ludoSchedule.NextExecutionDateTime.Minute, ludoSchedule.NextExecutionDateTime.Second);

				//If time has not yet passed - it is for executing today
				if (lts < lte)
				{
					// For example, at 08:00:00 with a time of 09:30:00, the next run is 09:30:00
					// today. At 10:00:00 it would be 09:30:00 tomorrow.
					ludoSchedule.NextExecutionDateTime =  new DateTime(currentDateTime.Year, currentDateTime.Month,currentDateTime.Day,
						ludoSchedule.NextExecutionDateTime.Hour, ludoSchedule.NextExecutionDateTime.Minute, ludoSchedule.NextExecutionDateTime.Second);
				}
					//Time has passed so schedule for the next day
				else
				{
					// Equal times count as passed and go to tomorrow, so a job that has just fired
					// is not queued twice.
					ludoSchedule.NextExecutionDateTime =  new DateTime(currentDateTime.Year, currentDateTime.Month,currentDateTime.Day,
						ludoSchedule.NextExecutionDateTime.Hour, ludoSchedule.NextExecutionDateTime.Minute, ludoSchedule.NextExecutionDateTime.Second).AddDays(1);
				}
			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::UpdateDailyScheduleDateTime(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}
		}

		/// <summary>
		/// The method updates the NextScheduletime according to the execution time for the weekly type schedule.
		/// </summary>
		/// <param name="ludoSchedule">Schedule object</param>
		/// <param name="currentDateTime">Current date and time</param>
		private void UpdateWeeklyScheduleDateTime(TELLENORSchedule ludoSchedule, DateTime currentDateTime)
		{
			// The day of week comes from the schedule's DayOfWeek, the time of day from the
			// previous NextExecutionDateTime.
			try
			{
				//Current time - only the time part - date part will be zero
				TimeSpan lts = new TimeSpan(currentDateTime.Hour, currentDateTime.Minute, currentDateTime.Second);

				//Schedule time
				TimeSpan lte = new TimeSpan(ludoSchedule.NextExecutionDateTime.Hour, ludoSchedule.NextExecutionDateTime.Minute, ludoSchedule.NextExecutionDateTime.Second);

				//If time has not yet passed - it is for executing today
				if ((int)currentDateTime.DayOfWeek == (int)ludoSchedule.DayOfWeek && lts < lte)
				{
					ludoSchedule.NextExecutionDateTime =  new DateTime(currentDateTime.Year, currentDateTime.Month,currentDateTime.Day,
						ludoSchedule.NextExecutionDateTime.Hour, ludoSchedule.NextExecutionDateTime.Minute, ludoSchedule.NextExecutionDateTime.Second);
				}
					//Schedule for the next occurrence of the scheduled weekday
				else
				{
					// Adding 7 keeps the value from going negative before %. For example, a Monday
					// job checked on a Friday gives (1 - 5 + 7) % 7 = 3 days ahead.
					int liDaysAhead = ((int)ludoSchedule.DayOfWeek - (int)currentDateTime.DayOfWeek + 7) % 7;
					// The same weekday with the time passed means next week, not today.
					if (liDaysAhead == 0)
						liDaysAhead = 7;
					ludoSchedule.NextExecutionDateTime =  new DateTime(currentDateTime.Year, currentDateTime.Month,currentDateTime.Day,
						ludoSchedule.NextExecutionDateTime.Hour, ludoSchedule.NextExecutionDateTime.Minute, ludoSchedule.NextExecutionDateTime.Second).AddDays(liDaysAhead);
				}
			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::UpdateWeeklyScheduleDateTime(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}
		}

		/// <summary>
		/// This function iterate through all the Schedules and return the topmost Schedule
		/// </summary>
		/// <returns>The next schedule to be executed, or null if there is none</returns>
		private TELLENORSchedule GetTopMostSchedule()
		{
			// MaxValue as the start lets any real time win. An entry exactly at MaxValue is never
			// picked, and if every entry is at MaxValue the method returns null.
			DateTime ldtNextExecutionDateTime = DateTime.MaxValue;
            
			//Top Schedule
			TELLENORSchedule loMSchedule = null;
			ZENRENOLog.Log("PELNETOTimerHandler::GetTopMostSchedule: Entered the method", TraceLevel.Verbose);
            
			try
			{
				// The strict less-than keeps the first of several equal times. GetTheSchedules
				// then collects all entries with that time.
				foreach (TELLENORSchedule loTempSchedule in mudoSchSchedule)
				{
					if (loTempSchedule.NextExecutionDateTime < ldtNextExecutionDateTime)
					{
						loMSchedule = loTempSchedule;
						ldtNextExecutionDateTime = loTempSchedule.NextExecutionDateTime;
					}
				}
			}
			catch (Exception lpexException)
			{
				ZENRENOLog.Log("PELNETOTimerHandler::GetTopMostSchedule: Error in the iteration. Exception: " + lpexException.ToString(), TraceLevel.Error);
				
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::GetTopMostSchedule(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}
			ZENRENOLog.Log("PELNETOTimerHandler::GetTopMostSchedule: Exiting the method", TraceLevel.Verbose);

			// Returns null for an empty list. If the iteration fails partway, it returns the best
			// entry found before the failure.
			return loMSchedule;
		}

		/// <summary>
		/// This function returns the schedule which will be exectuted next.
		/// </summary>
		/// <returns>List of Schedules</returns>
		private ArrayList GetTheSchedules()
		{
			//Retunr Schedule
			ArrayList lsoSchedules = new ArrayList();

			// Uses the shared list without a lock, so a list swapped in between these two loops
			// may give a batch from a different list.
			try
			{
				//Get the top most schedule
				TELLENORSchedule loMSchedule = GetTopMostSchedule();

				//The schedule is not available
				if (loMSchedule == null)
				{
					// Null tells the thread loop to wait an hour. An empty list here would instead
					// fail on indexing.
					return null;
				}
                
				//Find the next schedule which will executed
				foreach (TELLENORSchedule loTempSchedule in mudoSchSchedule)
				{
					// Exact equality groups jobs due at the same moment, so they are queued
					// together on a single timeout.
					if (loTempSchedule.NextExecutionDateTime == loMSchedule.NextExecutionDateTime)
					{
						lsoSchedules.Add(loTempSchedule);
					}
				}
			}
			catch (Exception lpexException)
			{
				PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOScheduler::GetTheSchedules(). Error :  " + lpexException.Message, System.Diagnostics.EventLogEntryType.Error, (int)LogEvents.TechnicalError);
			}

			// On failure, this returns the entries collected so far, which may be empty.
			return lsoSchedules;
		}
		#endregion
	}
}
