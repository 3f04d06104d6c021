/*
 * Runs scheduled PowerShell scripts on a dedicated thread and forwards each piece of script output
 * to a remote server over UDP or TCP. StartAudit registers with the base service and starts
 * ProcessThread. ProcessThread waits for queued schedules, runs each schedule's scripts one at a
 * time, and writes each schedule's status to an XML file when the schedule starts and again after
 * it finishes. Each script is invoked asynchronously. Output_DataAdded and
 * Powershell_InvocationStateChanged run as PowerShell events and pass results back to the waiting
 * thread through the shared fields mudoSchedule, mstrmsgtoSend and
 * mmreTheWaitforProcessTocomplete. A script counts as failed when mstrmsgtoSend starts with
 * "Error" at the moment the wait ends.
 */
using System;
using System.Security.Cryptography;
using JALTETRA.WAR.Service.Base;
using JALTETRA.WAR.Service.Manager;
using JALTETRA.WAR.Service.ProcessScripts;
using System.Threading;
using JALTETRA.WAR.Helper;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.DAL;
using JALTETRA.WAR.Enumerations;
using JALTETRA.WAR.Service.LogSender;
using System.IO;
using System.Collections;
using System.Diagnostics;
namespace JALTETRA.WAR.Service.ProcessScripts
{
    public class PELNETOProcessScripts : BLBase
    {
        //---
        //--- Declarations
        //---
        private PELNETOManager mudoWARManager;
        private Thread mThread;
        private PELNETOHelper mudohelper=new PELNETOHelper();
        string mstrFilepath="";
        /// <summary>
        /// The UDP and TCP clients are kept across messages, scripts and schedules, and are
        /// replaced only when the target host or port changes.
        /// </summary>
        Client ludoclient;
        TCPClient ludoTCPClient;
        /// <summary>
        /// Facility and level go with every UDP and TCP message; they start at 1 and 4 and are only
        /// ever set back to those same values.
        /// </summary>
        int facility = 1;
        int level = 4;
        int lintMsgCount;
        /// <summary>
        /// The event ProcessThread blocks on for each script. It is set when the invocation
        /// completes, stops or fails, or by Output_DataAdded after it stops a script. Being
        /// auto-reset, each Set releases exactly one wait.
        /// </summary>
        private AutoResetEvent mmreTheWaitforProcessTocomplete = new AutoResetEvent(false);
        /// <summary>
        /// Holds the PowerShell instance that is running now, so the output handler can stop it
        /// when forwarding fails.
        /// </summary>
        System.Management.Automation.PowerShell mcurrentpowershell;
        ///<summary>
        /// Constructor
        ///</summary>
        public PELNETOProcessScripts()
            : base("PELNETOScheduler")
        {
            // The path is read once at construction; every status write in this class goes to this
            // file.
            mstrFilepath = mudohelper.CONFIGFILEPath;
           
        }
        ///<param name="WARManager">Manager class object</param>
        public override void StartAudit(PELNETOManager WARManager)
        {
            ZENRENOLog.Log("PELNETOProcessScripts::StartAudit: Entering the method", System.Diagnostics.TraceLevel.Verbose);
            //---
            //--- Declaration
            //---
            mudoWARManager = WARManager;

            try
            {
                base.Register(mudoWARManager); // to register the service
                mThread = new Thread(new ThreadStart(ProcessThread));
                mThread.Name = "Process Scripts Audit Thread";
                mThread.Priority = ThreadPriority.Highest;
                mThread.Start(); // Start the thread that was created
                ZENRENOLog.Log("PELNETOProcessScripts::StartAudit: Starting ProcessScripts audit thread", System.Diagnostics.TraceLevel.Verbose);
            }
            catch (Exception ex)
            {
                ZENRENOLog.Log("PELNETOProcessScripts::StartAudit: Error occured while starting ProcessScripts audit thread. Exception : " + ex.Message, System.Diagnostics.TraceLevel.Verbose);
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOProcessScripts::StartAudit(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
                // If registering or starting the thread throws, the service is stopped again
                // rather than left half started.
                StopAudit();
                return;
            }
            ZENRENOLog.Log("PELNETOProcessScripts::StartAudit: Exiting the method", System.Diagnostics.TraceLevel.Verbose);
        }
      private void ProcessThread()
      {
            // Collects schedules waiting to be written. It is cleared after every write, so each
            // UpdateXMLFile call receives only the schedules added since the last write.
            ArrayList ludoScheduleList = new ArrayList();
            bool boolgood=true;
            ZENRENOLog.Log("PELNETOProcessScripts::ProcessThread: Entering the method", System.Diagnostics.TraceLevel.Verbose);

            while (mblnArmEngineHasBeenRequestedToStopped != true)
            {
                try
                {
                    ZENRENOLog.Log("PELNETOProcessScripts::ProcessThread: Check for event log entry availability.", System.Diagnostics.TraceLevel.Verbose);
                    // Blocks until the base signals that schedules are available or that a stop
                    // was requested; the inner loop then drains everything queued.
                    WaitHandle.WaitAny(EventLogEntryAvailableOrStopRequested);
                    while (mudoAvailableEventsList.Count > 0)
                    {
                        ZENRENOLog.Log("PELNETOProcessScripts::ProcessThread: Available events list count : " + mudoAvailableEventsList.Count.ToString(), System.Diagnostics.TraceLevel.Verbose);
                        if (mblnArmEngineHasBeenRequestedToStopped == true)
                        {
                            ZENRENOLog.Log("PELNETOProcessScripts::ProcessThread: Arm engine has been requested to stop", System.Diagnostics.TraceLevel.Verbose);
                            // Leaving here still runs the write after the loop, so a finished
                            // schedule still in the list is saved before the outer loop sees the
                            // stop flag and exits.
                            break;
                        }
                        TELLENORSchedule mudosch = (TELLENORSchedule)mudoAvailableEventsList.Pop();
                        mudosch.Status = BLEnumStatus.UnProcessed;
                        boolgood = true;
                        mudosch.LastExecutionDateTime = DateTime.Now;
                        PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Starting to execute the Schedule: " + mudosch.SchID + " at " + mudosch.LastExecutionDateTime.ToString(), EventLogEntryType.Information, 5051);
                        ludoScheduleList.Add(mudosch);
                        // Marks the schedule UnProcessed with its start time before any script
                        // runs. The list can also still hold the previously finished schedule,
                        // which gets saved in this same write.
                        mudoData.UpdateXMLFile(mstrFilepath, ludoScheduleList);
                        ludoScheduleList.Clear();
                        // Published so that SendMessage reads this schedule's server settings and
                        // the catch below can mark it Failed.
                        mudoSchedule = mudosch;
                        foreach (TELLENORPowerShellScript mudopwscript in mudosch.Pwrshellscripts)
                        {
                            using (PowerShell powershell = PowerShell.Create())
                            {
                                mcurrentpowershell = powershell;
                                // Only the text after the first "#>" is run, which drops a leading
                                // header block. If "#>" is absent, the whole script is run.
                                int lintHeaderEnd = mudopwscript.PSCDetails.IndexOf("#>");
                                powershell.AddScript(lintHeaderEnd < 0 ? mudopwscript.PSCDetails : mudopwscript.PSCDetails.Substring(lintHeaderEnd + 2));
                               
                                if (mudopwscript.PSParameters != null)
                                {
                                    foreach (TELLENORParameter prm in mudopwscript.PSParameters)
                                    {
                                        if (prm.PSDataType== BLEnumPSDataType.Boolean)
                                        {
                                            // Boolean parameters are converted from their stored
                                            // value. A value that cannot be converted throws,
                                            // which ends the schedule through the outer catch and
                                            // marks it Failed.
                                            powershell.AddParameter(prm.Key, Convert.ToBoolean(prm.Value));
                                        }
                                        else
                                        {
                                            powershell.AddParameter(prm.Key, prm.Value);
                                        }
                                    }
                                }
                                // The same non-blank ServerIP test that SendMessage uses, so
                                // scripts are asked to report output only when there is a server
                                // to receive it.
                                if (mudosch.ServerIP.Trim() != "")
                                {
                                    powershell.AddParameter("UseSyslogs", 1);
                                }
                               
                                // Output will be stored here:
                                PSDataCollection<PSObject> results = new PSDataCollection<PSObject>();

                                // Attach an event handler to the results collection so that the results can be processed :
                                results.DataAdded += new EventHandler<DataAddedEventArgs>(Output_DataAdded);
                                powershell.InvocationStateChanged += new EventHandler<PSInvocationStateChangedEventArgs>(Powershell_InvocationStateChanged);
                                // Invoke it asynchronously,
                                asyncResult= powershell.BeginInvoke<PSObject, PSObject>(null, results);
                                // Set after BeginInvoke; Output_DataAdded passes it to BeginStop
                                // when it has to stop the script.
                                callBack = new AsyncCallback(ProcessCompleted);
                                // Blocks this thread until the state handler or the output handler
                                // signals that the script has ended.
                                mmreTheWaitforProcessTocomplete.WaitOne();
                                // mstrmsgtoSend holds whatever was written last. For example, a
                                // script with no output that completes leaves "Running ", which is
                                // recorded as success. A last output of "Error: x", a failed
                                // invocation ("Error " plus reason) or a failed send all mark the
                                // script and the schedule as failed.
                                if (mstrmsgtoSend.StartsWith("Error"))
                                {
                                    mudopwscript.LastExecutionStatus = mstrmsgtoSend;
                                    boolgood = false;
                                }
                                else
                                {
                                    mudopwscript.LastExecutionStatus = "Executed Successfully";
                                }
                            }

                        }
                        // One failed script fails the whole schedule, but the remaining scripts
                        // still run.
                        if (boolgood == true)
                        {
                            mudosch.Status = BLEnumStatus.Processed;
                        }
                        else
                        {
                            mudosch.Status = BLEnumStatus.Failed;
                        }
                        // Elapsed time since the start stamp; for example, a 90-second run is
                        // logged as 1.5 minutes.
                        TimeSpan mudotime = DateTime.Now.Subtract( mudosch.LastExecutionDateTime);
                        PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Completed the Schedule: " + mudosch.SchID + " in " + mudotime.TotalMinutes.ToString() + " minutes.", EventLogEntryType.Information, 5052);
                        // Queued rather than written at once; it is saved either with the next
                        // schedule's start write or by the write after the loop.
                        ludoScheduleList.Add(mudosch);
                        mudosch = null;
                    }
                    // Saves the last finished schedule of the batch, or nothing if the list is
                    // already empty.
                    mudoData.UpdateXMLFile(mstrFilepath, ludoScheduleList);
                    ludoScheduleList.Clear();
                }
                catch (Exception ex)
                {
                    ZENRENOLog.Log("PELNETOProcessScripts::ProcessThread: Error occured: Exception : " + ex.Message, System.Diagnostics.TraceLevel.Verbose);
                    PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOProcessScripts::ProcessThread(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
                    // A schedule whose run broke off is recorded as failed, not left UnProcessed.
                    if (mudoSchedule.Status == BLEnumStatus.UnProcessed)
                    {
                        // mudoSchedule still refers to the last schedule that was started, so an
                        // exception that occurs before any schedule is popped affects only that
                        // earlier object.
                        mudoSchedule.Status = BLEnumStatus.Failed;
                        ludoScheduleList.Add(mudoSchedule);
                        mudoData.UpdateXMLFile(mstrFilepath, ludoScheduleList);
                        ludoScheduleList.Clear();
                    }
                }
            }
            ZENRENOLog.Log("PELNETOProcessScripts::ProcessThread: Exiting the method", System.Diagnostics.TraceLevel.Verbose);
        }
        ///<summary> 
        /// This method stops the arm service
        ///</summary> 
        public override void StopAudit()
        {
            try
            {
                ZENRENOLog.Log("PELNETOProcessScripts::StopAudit: Entering the method", System.Diagnostics.TraceLevel.Verbose);
                base.StopAudit();
                ZENRENOLog.Log("PELNETOProcessScripts::StopAudit: Exiting the method", System.Diagnostics.TraceLevel.Verbose);
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOProcessScripts::StopAudit(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
               
            }
        }

        public override bool IsAlive
        {
            // Reports alive unconditionally, whatever state the worker thread is in.
            get { return true; }
        }

        PELNETOSchedulesData mudoData = new PELNETOSchedulesData();
       
        /// <summary>
        /// Shared between the output handler, the state handler, SendMessage and ProcessThread; it
        /// carries both the text to send and the result of the script.
        /// </summary>
        string mstrmsgtoSend = "";
        /// <summary>
        /// Running count of output items used for throttling; it is not reset between scripts or
        /// schedules.
        /// </summary>
        int mintNumberofRecords;

        TELLENORSchedule mudoSchedule = new TELLENORSchedule();

        /// <summary>
        /// Raised by PowerShell when output is added to the results collection. It forwards each
        /// new item and stops the script when forwarding fails.
        /// </summary>
        private void Output_DataAdded(object sender, DataAddedEventArgs e)
        {
            try
            {
                PSDataCollection<PSObject> output = (PSDataCollection<PSObject>)sender;
                // Iterate over new items in the data buffer
                // and send the 'ToString' content for each
                foreach (PSObject outputItem in output.ReadAll())
                {
                    mintNumberofRecords = mintNumberofRecords + 1;
                    // Throttles forwarding: the 101st item since the last reset causes a 50 ms
                    // pause and resets the count to 0, so there is one pause per 101 items.
                    if (mintNumberofRecords>100)
                    {
                        Thread.Sleep(50);
                        mintNumberofRecords = 0;
                    }
                    mstrmsgtoSend = outputItem.ToString();
                    // Output beginning with "Error" is not sent; it stays in mstrmsgtoSend, so if
                    // it is the last value before the wait ends, the script is marked failed.
                    if (!mstrmsgtoSend.StartsWith("Error"))
                    {
                        if (!SendMessage())
                        {
                            try
                            {
                                mcurrentpowershell.BeginStop(callBack, null);
                                mcurrentpowershell.EndStop(asyncResult);
                                mcurrentpowershell.EndInvoke(asyncResult);
                                // Releases ProcessThread, which then sees the "Error while trying
                                // to send message." text set by SendMessage.
                                mmreTheWaitforProcessTocomplete.Set();
                            }
                            catch (Exception ex)
                            {
                                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error while trying to stop Execution. Method PELNETOProcessScripts::Output_DataAdded(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
                                ZENRENOLog.Log("BLBSP::Output_DataAdded: Error while trying to stop Execution. Exception: " + ex.ToString(), TraceLevel.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZENRENOLog.Log("BLBSP::Output_DataAdded: Error while trying to send message. Exception: " + ex.ToString(), TraceLevel.Error);
            }

        }
        /// <summary>
        /// Returns false only when a send throws; with no server IP, or with an OutputType other
        /// than "UDP" or "TCP", nothing is sent and it returns true.
        /// </summary>
        private bool SendMessage()
        {
            if (mudoSchedule.ServerIP.Trim() != "")
            {

                try
                {
                    try
                    {
                        // The client is reused across messages and rebuilt when the host IP or the
                        // port changes.
                        if (mudoSchedule.OutputType == "UDP")
                        {
                            if (ludoclient == null)
                            {
                                ludoclient = new Client();
                                // Convert.ToInt32 throws on a non-numeric port; that lands in the
                                // catch below and counts as a failed send.
                                ludoclient.Port = Convert.ToInt32(mudoSchedule.ServerPort);
                                ludoclient.HostIp = mudoSchedule.ServerIP;
                                facility = 1;
                                level = 4;
                            }
                            else if (ludoclient.HostIp != mudoSchedule.ServerIP || ludoclient.Port != Convert.ToInt32(mudoSchedule.ServerPort))
                            {
                                ludoclient = new Client();
                                ludoclient.Port = Convert.ToInt32(mudoSchedule.ServerPort);
                                ludoclient.HostIp = mudoSchedule.ServerIP;
                                facility = 1;
                                level = 4;
                            }
                            ludoclient.Send(new UDPMessage(facility, level, mstrmsgtoSend));
                        }
                        else if (mudoSchedule.OutputType == "TCP")
                        {
                            if (ludoTCPClient == null)
                            {
                                ludoTCPClient = new TCPClient();
                                ludoTCPClient.Port = Convert.ToInt32(mudoSchedule.ServerPort);
                                ludoTCPClient.HostIp = mudoSchedule.ServerIP;
                            }
                            else if (ludoTCPClient.HostIp != mudoSchedule.ServerIP || ludoTCPClient.Port != Convert.ToInt32(mudoSchedule.ServerPort))
                            {
                                ludoTCPClient = new TCPClient();
                                ludoTCPClient.Port = Convert.ToInt32(mudoSchedule.ServerPort);
                                ludoTCPClient.HostIp = mudoSchedule.ServerIP;
                            }

                            // TCP messages use the current facility and level values, which are
                            // initialised to 1 and 4.
                            ludoTCPClient.SendTCP(new TCPMessage(facility, level, mstrmsgtoSend));
                        }
                        // Counted even when OutputType matched neither branch and nothing was
                        // sent.
                        lintMsgCount++;
                    }
                    catch (Exception ex)
                    {
                        ZENRENOLog.Log("BLBSP::SendMessage: Error while trying to send message. Exception: " + ex.ToString(), TraceLevel.Error);
                        PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOProcessScripts::Output_DataAdded(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
                        // Overwriting the message with text that starts with "Error" is what makes
                        // ProcessThread record this script as failed.
                        mstrmsgtoSend = "Error while trying to send message.";
                        return false;
                    }
                }
                finally
                {
                    ZENRENOLog.Log("Message sent : " + mstrmsgtoSend, TraceLevel.Error);
                }
                    
            }
            return true;

        }
      
        System.IAsyncResult asyncResult;
        System.AsyncCallback callBack;

        /// <summary>
        /// Raised by PowerShell as the invocation changes state. It records the outcome in
        /// mstrmsgtoSend and wakes ProcessThread once the run has ended.
        /// </summary>
        private void Powershell_InvocationStateChanged(object sender, PSInvocationStateChangedEventArgs e)
        {
            try
            {
                if (e.InvocationStateInfo.State == PSInvocationState.Running)
                {
                    // Resets the shared text when a script starts, so a previous script's "Error"
                    // value does not decide this script's result.
                    mstrmsgtoSend = "Running ";
                }
                if (e.InvocationStateInfo.State == PSInvocationState.Completed)
                {
                    mmreTheWaitforProcessTocomplete.Set();
                }

                if (e.InvocationStateInfo.State == PSInvocationState.Stopped)
                {

                    mmreTheWaitforProcessTocomplete.Set();
                }
                else if (e.InvocationStateInfo.State == PSInvocationState.Failed)
                {
                    // Text starting with "Error" followed by the failure reason; this becomes the
                    // script's LastExecutionStatus.
                    mstrmsgtoSend = "Error " + e.InvocationStateInfo.Reason.Message;
                    mmreTheWaitforProcessTocomplete.Set();
                }
                
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOProcessScripts::Powershell_InvocationStateChanged(). Error :  " + ex.Message, EventLogEntryType.Error, PELNETOHelper.UIFERRORID);
            }
        }

        /// <summary>
        /// Does nothing; it exists only so that BeginStop has a callback to receive.
        /// </summary>
        private void ProcessCompleted(IAsyncResult result)
        {
            
        } 



        
    }
}
