#region Using Declarations...
using System;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using System.Collections;
using System.IO;
#endregion Using Declarations...

namespace JALTETRA.WAR.Helper
{
    /// <summary>
    /// This class helps with creating daily trace log files.
    /// </summary>
	public class PELNETOTraceLog : PELNETODisposableObject, ITraceLog
    {

        #region   Constants

        /// <summary>
        /// Sortable stamp that is also part of each file name, so one file per second at most.
        /// </summary>
        public const string          DATETIMESTAMP = "yyyyMMddHHmmss";

        #endregion "Constants"

		#region Private Members
		private static string        mstrTraceLogsPath;
        private string               mstrLogFileName = string.Empty;
        private TraceSwitch          mobjTraceSwitch;
        private StreamWriter         mobjTextWriter;
        private string               mstrCurrentTraceLogFileNameAndPath = string.Empty;
        private object               mobjTextWriterLock       = new object();
		/// <summary>
		/// Timer period in milliseconds, shared by every instance; zero or less means files are
		/// never rotated.
		/// </summary>
		private static                 int   mintTraceLogLifeTime             = 0;
        private bool                 mblnTheLogFileIsEmpty    = true;
        private static Timer         mobjTimer                = null;
        /// <summary>
        /// Every instance whose switch was above Off, rotated together by the shared timer.
        /// </summary>
        private static ArrayList     mobjTraceLogs            = new ArrayList();

        private static BooleanSwitch mKeepEmptyTraceLogFilesBooleanSwitch =
                                 new BooleanSwitch("KeepEmptyTraceLogFilesBooleanSwitch", 
                                                   "Keep empty trace log files") ;
        #endregion Private Members


        #region "Constructors & Destructors"

        /// <summary>
        /// Trace logs go to a TraceLogs folder beside the assembly's folder, not inside it.
        /// </summary>
        static PELNETOTraceLog()
        {
			string strAppPath;
			string strTraceLogsPath;
			AppSettingsReader objReader = new AppSettingsReader();

            //
            // Here I build the full path to the trace logs directory
            //
			strAppPath   = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			// Drops the last path segment: "C:\App\bin" gives "C:\App".
			strTraceLogsPath = Path.GetDirectoryName(strAppPath);
			mstrTraceLogsPath = Path.Combine(strTraceLogsPath, "TraceLogs");

            try
            {
                mintTraceLogLifeTime    = (int) objReader.GetValue("TraceLogLifeTime",typeof(System.Int32));
            }
            catch 
            {
                mintTraceLogLifeTime = 0;
            }

            if(mintTraceLogLifeTime > 0)
            {
                // The same value is both the first delay and the period, so the first rotation
                // comes one full period after startup.
                mobjTimer = new Timer(new TimerCallback(TraceLogTimer),null,mintTraceLogLifeTime,mintTraceLogLifeTime);
            }
        }

        public PELNETOTraceLog(string logFileName,TraceSwitch traceSwitch)
        {
            mstrLogFileName = logFileName;
            mobjTraceSwitch = traceSwitch;

            this.CreateNew();

            // Registered only if tracing is on at creation; ReReadApplicationSettings can add it
            // later.
            if(mobjTraceSwitch.Level> TraceLevel.Off)
            {
                lock(mobjTraceLogs)
                {
                    mobjTraceLogs.Add(this);
                }
            }
        }

        ~PELNETOTraceLog()
        {
            Dispose();
        }

        #endregion  "Constructors & Destructors"

        #region "Private Methods"

        /// <summary>
        /// Finishes the current file: an empty file is deleted unless the keep switch is on,
        /// otherwise its last extension character is changed to 'g'.
        /// </summary>
        private void CloseLogFile()
        {
            lock(mobjTextWriterLock)
            {
                if(mobjTextWriter != null)
                {
                    try
                    {
                        mobjTextWriter.Close();

                        if(mKeepEmptyTraceLogFilesBooleanSwitch.Enabled==false &&
                           mblnTheLogFileIsEmpty &&
                           mstrCurrentTraceLogFileNameAndPath != string.Empty
                          )
                        {
                            //
                            // If we have not opted to keep empty trace log files, 
                            // and the file is empty, let's just delete it
                            //
                            File.Delete(mstrCurrentTraceLogFileNameAndPath);
                        }
                        else
                        {
                            // CreateNew ends the extension with '~', so "ZENRENO.lo~" becomes
                            // "ZENRENO.log" only once the file is closed.
                            File.Move(mstrCurrentTraceLogFileNameAndPath, 
                                         mstrCurrentTraceLogFileNameAndPath.Substring(0,
                                             mstrCurrentTraceLogFileNameAndPath.Length-1) + "g");
                        }
                    }
                    finally
                    {
                        mobjTextWriter = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; each CreateNew takes that instance's own lock. The list is
        /// locked while it is walked, as instances are added and removed on other threads.
        /// </summary>
        private static void TraceLogTimer(object status)
        {
            lock(mobjTraceLogs)
            {
                foreach (PELNETOTraceLog curentBLogInstance in mobjTraceLogs)
                {
                    curentBLogInstance.CreateNew();
                }
            }
        }
        #endregion  "Private Methods"

        #region "Public Methods"
        public virtual TraceSwitch TraceLogSwitch
        {
            get
            {
                return mobjTraceSwitch;
            }
        }

        /// <summary>
        /// Reloads the lifetime and switch level from ZENRENOService.exe.config by hand, since the
        /// app settings read at startup are cached.
        /// </summary>
        public void ReReadApplicationSettings()
        {
            string strAppPath;
			string strTraceLogsPath;
			int intServiceTraceSwitch                 = 0;
            System.Xml.XmlDocument    xmlDoc          = new System.Xml.XmlDocument();
            //
            // Here I build the full path to the server's executable
            //
			strAppPath   = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			strTraceLogsPath = Path.GetDirectoryName(strAppPath);
			mstrTraceLogsPath = Path.Combine(strTraceLogsPath, "TraceLogs");

            try
            {
                // An unreadable or missing file jumps to the outer catch and keeps the current
                // level and lifetime.
                xmlDoc.Load(Path.Combine(strAppPath, ZENRENOLog.Process_CONFIG_FILE_NAME));
                PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE,Path.Combine(strAppPath, ZENRENOLog.Process_CONFIG_FILE_NAME), System.Diagnostics.EventLogEntryType.Information, 5000);
                try
                {
                    System.Xml.XmlNode xmlNodeAppSettings = xmlDoc.SelectSingleNode("configuration/appSettings");

                    foreach (System.Xml.XmlNode xmlNodeChild in xmlNodeAppSettings.ChildNodes)
                    {
                        try
                        {
                            // Children without a key attribute, such as comments, throw here and
                            // are skipped.
                            string strNodeName = xmlNodeChild.Attributes["key"].Value.ToString();
                            if (strNodeName.ToUpper() == "TraceLogLifeTime".ToUpper())
                            {
                                mintTraceLogLifeTime = Convert.ToInt32(xmlNodeChild.Attributes["value"].Value.ToString());
                            }
                        }
                        catch
                        {
                            //this happens on a comment line in the configuration file
                            //and we don't have to do anything
                        }
                    }
                }
                catch
                {
                    // A missing appSettings section makes the node null and sets the lifetime to
                    // 0, which leaves the timer as it was.
                    mintTraceLogLifeTime = 0;
                }

                try
                {
                    System.Xml.XmlNode xmlNodeSwitches = xmlDoc.SelectSingleNode("configuration/system.diagnostics/switches");

                    foreach (System.Xml.XmlNode xmlNodeChild in xmlNodeSwitches.ChildNodes)
                    {
                        try
                        {
                            string strNodeName = xmlNodeChild.Attributes["name"].Value.ToString();
                            if (strNodeName.ToUpper() == "WARServiceTraceSwitch".ToUpper())
                            {
                                intServiceTraceSwitch = Convert.ToInt32(xmlNodeChild.Attributes["value"].Value.ToString());
                            }
                        }
                        catch
                        {
                            //this happens on a comment line in the configuration file
                            //and we don't have to do anything
                        }
                    }

                    // The numbers follow TraceLevel values, as the switch reads them at startup:
                    // 1 Error, 2 Warning, 3 Info, 4 Verbose; 5 also means Warning, and any
                    // other value means Off.
                    switch (intServiceTraceSwitch)
                    {
                        case 1:
                            this.mobjTraceSwitch.Level = TraceLevel.Error;
                            break;
                        case 2:
                            this.mobjTraceSwitch.Level = TraceLevel.Warning;
                            break;
                        case 3:
                            this.mobjTraceSwitch.Level = TraceLevel.Info;
                            break;
                        case 4:
                            this.mobjTraceSwitch.Level = TraceLevel.Verbose;
                            break;
                        case 5:
                            this.mobjTraceSwitch.Level = TraceLevel.Warning;
                            break;
                        default:
                            this.mobjTraceSwitch.Level = TraceLevel.Off;
                            break;
                    }
                }
                catch
                {
                    // A missing switches section turns on full Verbose tracing.
                    this.mobjTraceSwitch.Level = TraceLevel.Verbose;
                }
            }
            catch
            {
                //
                // This happens when the file cannot be found;
                // here we just carry on with the current settings
                //
            }
            finally
            {
                xmlDoc = null;
            }

            //
            // We need to re-creaste the trace log files with the new settings
            //
            this.CreateNew();

            // Instances switched off are never taken out of the rotation list here.
            lock(mobjTraceLogs)
            {
                if(this.mobjTraceSwitch.Level> TraceLevel.Off && !mobjTraceLogs.Contains(this))
                {
                    mobjTraceLogs.Add(this);
                }
            }

            // We need to restart the timer
            if(mintTraceLogLifeTime > 0)
            {
                if(mobjTimer == null)
                {
                    mobjTimer = new Timer(new TimerCallback(TraceLogTimer),null,mintTraceLogLifeTime,mintTraceLogLifeTime);
                }
                else
                {
                    mobjTimer.Change(mintTraceLogLifeTime,mintTraceLogLifeTime);
                }
            }
        }
        
        /// <summary>
        /// Does nothing while no file is open; a write failure closes the file, and nothing more is
        /// logged until the next CreateNew.
        /// </summary>
        public void Log(string textToLog, TraceLevel traceLevelDesired)
        {
            lock(mobjTextWriterLock)
            {
                if(mobjTextWriter == null)
                {
                    return;
                }

                // TraceLevel rises with detail, so a message is kept when its level is at or below
                // the switch.
                if(mobjTraceSwitch.Level < traceLevelDesired)
                {
                    return;
                }

                try
                {
                    // Lines carry local time, while file names use UTC.
                    mobjTextWriter.WriteLine(DateTime.Now.ToString(PELNETOTraceLog.DATETIMESTAMP) + " -- " + textToLog);
                    mblnTheLogFileIsEmpty = false;
                }
                catch(Exception)
                {
                    if(mobjTextWriter != null)
                    {
                        try
                        {
                            mobjTextWriter.Close();
                        }
                        catch
                        {
                            // we don't do anything here
                        }
                        finally
                        {
                            mobjTextWriter = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finishes the current file and opens a new one; while the switch is Off the current file
        /// stays open.
        /// </summary>
        public void CreateNew()
        {
            lock(mobjTextWriterLock)
            {
                if(mobjTraceSwitch.Level == TraceLevel.Off)
                {
                    return;
                }
                
                Stream stream;
                string strLogFileName;
                string strLogFileExtension;
                CloseLogFile();
                mstrCurrentTraceLogFileNameAndPath = string.Empty;

                try
                {
                    //
                    // We need to use a dedicated directory to place our trace logs in
                    //
                    if(!Directory.Exists(mstrTraceLogsPath))
                    {
                        Directory.CreateDirectory(mstrTraceLogsPath);
                    }
                    //
                    // Now I need to get a name for the trace log file;
                    // the tarce log file name is as follows:
                    //
                    // FileName+&&&&&&&&&&&&&&+q
                    //
                    // Where &&&&&&&&&&&&& stands for the daet/time stamp of the
                    // log target's timing and the last is the incomplete file extension
                    //
                    // When the log file is comletely written, the incomplete extension
                    // is repalced with a complete one
                    //

                    // The file name first:
                    strLogFileName      = Path.GetFileNameWithoutExtension(mstrLogFileName);
                    strLogFileExtension = Path.GetExtension(mstrLogFileName);
                    // The last extension character is swapped for '~' to mark an unfinished file:
                    // ".log" becomes ".lo~". With no extension this throws and the catch closes
                    // the file.
                    strLogFileExtension = strLogFileExtension.Substring(0,strLogFileExtension.Length-1)+"~";

                    string strDateTimeCreated = DateTime.Now.ToUniversalTime().ToString(PELNETOTraceLog.DATETIMESTAMP);
                    //
                    // Let's check wagain to make sure that we are uniquely identifialbe, also
                    // against a finished file of the same second
                    //
                    while(File.Exists(Path.Combine(mstrTraceLogsPath, 
                                      strLogFileName   + 
                                      strDateTimeCreated    +  
                                      strLogFileExtension)) ||
                          File.Exists(Path.Combine(mstrTraceLogsPath, 
                                      strLogFileName   + 
                                      strDateTimeCreated    +  
                                      strLogFileExtension.Substring(0,strLogFileExtension.Length-1) + "g")))
                    {
                        // Stamps have one-second resolution, so this waits for the next second.
                        Thread.Sleep(1000); // Just wait 1 sec ond and try again
                        strDateTimeCreated = DateTime.Now.ToUniversalTime().ToString(PELNETOTraceLog.DATETIMESTAMP);
                    }
                    //--------------------------------------------------------------------------

                    try
                    {
                        stream = File.Create(Path.Combine(mstrTraceLogsPath, 
                                             strLogFileName    + 
                                             strDateTimeCreated     + 
                                             strLogFileExtension));
                        mstrCurrentTraceLogFileNameAndPath = Path.Combine(mstrTraceLogsPath, 
                                                             strLogFileName     + 
                                                             strDateTimeCreated +   
                                                             strLogFileExtension);
                    }
                    catch
                    {
                        stream = null;
                    }

                    if(stream == null)
                    {
                        return;
                    }

                    // AutoFlush keeps each line on disk at once, since the file may be moved or
                    // read while open.
                    mobjTextWriter = new StreamWriter(stream);
                    mobjTextWriter.AutoFlush = true;
                    mblnTheLogFileIsEmpty = true;
                }
                catch
                {
                    CloseLogFile();
                }
            }
        }
        #endregion   "Public Methods"


        #region "Overrided Methods"

        /// <summary>
        /// Takes the instance out of the rotation list first, so the timer no longer reopens its
        /// file.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if((disposing) && (!this.IsDisposed))
            {
                try
                {
                    lock(mobjTraceLogs)
                    {
                        mobjTraceLogs.Remove(this);
                    }
                    CloseLogFile();
                }
                catch 
                {    
                    // We don't do anything here
                }
            }

            base.Dispose(disposing);
        }
        #endregion "Overrided Methods"
    }
}
