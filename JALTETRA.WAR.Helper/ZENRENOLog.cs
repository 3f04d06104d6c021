using System;
using System.IO;
using System.Diagnostics;

namespace JALTETRA.WAR.Helper
{
    /// <summary>
    /// Process-wide service log, written through static members to one shared instance.
    /// </summary>
    public class ZENRENOLog : PELNETOTraceLog
    {
        public const string Process_CONFIG_FILE_NAME = "ZENRENOService.exe.config";

        /// <summary>
        /// Built in the type initializer, so the first static call creates the log file and the
        /// watcher.
        /// </summary>
        static ITraceLog mobjTraceLogInstance = new ZENRENOLog();

        string mstrError = "";
        /// <summary>
        /// Starts at construction, so changes in the first 15 seconds are ignored.
        /// </summary>
        DateTime mudoConfigSettingsChanged = DateTime.Now;
        /// <summary>
        /// Held for the life of the log, so that the watcher is not collected.
        /// </summary>
        FileSystemWatcher mobjConfigWatcher;
        /// <summary>
        /// Creates the service trace log and watches its configuration file.
        /// </summary>
        private ZENRENOLog()
            : base("ZENRENO.log", new TraceSwitch("WARServiceTraceSwitch", "WAR Service"))
        {
            // On success the constructor only returns; a failure is only reported as a warning.
            if (IsSetRulesWatcher())
            {
                return;
            }

            PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error occurred while adding watcher on " + Process_CONFIG_FILE_NAME + " file" + mstrError,
                                                       EventLogEntryType.Warning, 5001);
            
        }

        public static TraceSwitch TraceLogSwitch
        {
            get
            {
                return mobjTraceLogInstance.TraceLogSwitch;
            }
        }

        public static void Log(string textToLog, TraceLevel traceLevelDesired)
        {
            mobjTraceLogInstance.Log(textToLog, traceLevelDesired);
        }


        /// <summary>
        /// Adds the watcher to watch the ZENRENOService.exe.config file for any changes.
        /// This builds in an Ad-hoc mechanism for checking the Trace switch on the fly,
        /// while the process is running.
        /// </summary>
        /// <returns></returns>
        private bool IsSetRulesWatcher()
        {
            bool blnStatus = false;
            string strAppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            try
            {
                if (Directory.Exists(strAppPath))
                {
                    FileSystemWatcher oConfigFileWatcher = null;
                    // The watcher is kept in a field and never disposed.
                    oConfigFileWatcher = new FileSystemWatcher(strAppPath, Process_CONFIG_FILE_NAME);
                    mobjConfigWatcher = oConfigFileWatcher;
                    oConfigFileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                    oConfigFileWatcher.EnableRaisingEvents = true;
                    oConfigFileWatcher.Changed += new FileSystemEventHandler(ReadConfigSettings);
                    blnStatus = true;
                }
                else
                {
                    mstrError = "Path Not Found";
                    blnStatus = false;
                }
            }
            catch (Exception ex)
            {
                mstrError = ex.Message;
                blnStatus = false;
            }
            return blnStatus;
        }

        //Re-reads the trace settings when ZENRENOService.exe.config changes.
        private void ReadConfigSettings(Object sender, FileSystemEventArgs e)
        {
            // A single save often raises several Changed events; this keeps one reload per 15
            // seconds.
            TimeSpan timeDifference = DateTime.Now.Subtract(mudoConfigSettingsChanged);
            if (timeDifference.TotalSeconds > 15.00F)
            {
                // Reads ZENRENOService.exe.config, not the file watched here.
                ReReadApplicationSettings();
                mudoConfigSettingsChanged = DateTime.Now;
            }
        }

        /// <summary>
        /// Dispose the log object.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                mobjTraceLogInstance.Dispose();
            }
            catch
            {
                //Do Nothing
            }
        }
    }

}
