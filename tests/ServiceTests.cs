/*
 * Integration tests that run the scheduling service inside the test process. Each test writes
 * encrypted schedules to config/WAR.xml under its own working folder and starts the service.
 * Script output is collected on a loopback UDP syslog listener, or on a TCP one. The test then
 * stops the service and checks the stored status and the event log. Completion is detected through
 * event log messages. Tests change process-wide state such as the working folder and an
 * environment variable, so parallel runs are turned off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using JALTETRA.WAR.DAL;
using JALTETRA.WAR.Enumerations;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.Service.ProcessScripts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALTETRA.Tests
{
    /// <summary>
    /// Runs the service in this process, started and stopped as ServiceBase does, in a folder of
    /// its own that holds config/ (no install path is registered here).
    /// </summary>
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// Subclass only to reach the protected OnStart and OnStop.
        /// </summary>
        class Service : ZENRENOService
        {
            public void Start() { OnStart(new string[0]); }
            public void Stop() { OnStop(); }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder, listener
        /// and service.
        /// </summary>
        readonly string folder = TestData.NewFolder();
        readonly string previousFolder = Environment.CurrentDirectory;
        /// <summary>
        /// Bound to a system-chosen loopback port; schedules send their output here unless pointed
        /// elsewhere.
        /// </summary>
        readonly UdpClient syslog = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        readonly Service service = new Service();
        readonly PELNETOSchedulesData data = new PELNETOSchedulesData();

        public ServiceTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "config"));
            // Relative paths such as WarXml resolve inside this folder, whose config/ the service
            // is run against.
            Environment.CurrentDirectory = folder;
            // Under Mono this keeps event log entries in a local store inside this folder, so
            // EventMessages reads only this test's entries.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(folder, "eventlog"));
            // A short timeout lets Receive recheck its deadline instead of blocking indefinitely.
            syslog.Client.ReceiveTimeout = 500;
        }

        public void Dispose()
        {
            // Restores the working folder for code that runs after the test.
            Environment.CurrentDirectory = previousFolder;
            syslog.Close();
        }

        string WarXml { get { return Path.Combine("config", "WAR.xml"); } }

        TELLENORSchedule Schedule(int id, BLEnumFrequency frequency, DateTime at, params string[] scripts)
        {
            TELLENORSchedule sch = new TELLENORSchedule();
            sch.SchID = id;
            sch.Frequency = frequency;
            // Both the date and the time of day are taken from at.
            sch.RunDate = at;
            sch.Runtime = at;
            sch.ServerIP = "127.0.0.1";
            sch.ServerPort = ((IPEndPoint)syslog.Client.LocalEndPoint).Port.ToString();
            sch.OutputType = "UDP";
            foreach (string name in scripts)
            {
                ArrayList parameters = new ArrayList();
                string text = TestData.PlainScript;
                if (name == "GetSum")
                {
                    text = TestData.ParamScript;
                    // Number 7 and Loud True lead to the "Sum is 17" and "Loud is on" lines the
                    // first test expects.
                    parameters.Add(new TELLENORParameter("Number", "7", BLEnumPSDataType.Int, "Number to add", ""));
                    parameters.Add(new TELLENORParameter("Loud", "True", BLEnumPSDataType.Boolean, "Loud", ""));
                }
                else if (name == "Bad")
                {
                    // Emits "half done" before throwing, to show that a failing script still sends
                    // its earlier output.
                    text = "<#\n#>\n\"half done\"\nthrow 'disk is full'\n";
                }
                else if (name == "Bare")
                {
                    // Has no header block, for the check that such a script is run whole.
                    text = "Write-Output 'Hello from bare'\n";
                }
                sch.Pwrshellscripts.Add(new TELLENORPowerShellScript(name, text, "", "", parameters));
            }
            return sch;
        }

        /// <summary>
        /// Collects the syslog lines received until the given count, or until the time is up.
        /// </summary>
        List<string> Receive(int count, int seconds)
        {
            List<string> lines = new List<string>();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Stops at count lines or at the deadline, whichever comes first, so it may return
            // fewer lines.
            while (lines.Count < count && DateTime.Now < end)
            {
                // Each timeout throws a SocketException, which is swallowed so the loop checks the
                // deadline again.
                try
                {
                    IPEndPoint from = null;
                    lines.Add(Encoding.UTF8.GetString(syslog.Receive(ref from)));
                }
                catch (SocketException)
                {
                }
            }
            return lines;
        }

        TELLENORSchedule Saved(int id)
        {
            foreach (TELLENORSchedule sch in data.GetSchedulesData(WarXml))
            {
                if (sch.SchID == id)
                {
                    return sch;
                }
            }
            // Null when no stored schedule has that id.
            return null;
        }

        /// <summary>
        /// Waits for the event log entry of a finished schedule: the schedule file is not read
        /// while the service may be writing it.
        /// </summary>
        void WaitForCompleted(int id)
        {
            // Polls every 500 ms for at most 60 tries, about 30 seconds, and returns quietly on
            // timeout, leaving the assertions to fail.
            for (int i = 0; i < 60 && !EventMessages().Any(m => m.StartsWith("Completed the Schedule: " + id + " in")); i++)
            {
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Stops the service and gives its worker time for its last write of the schedule file.
        /// </summary>
        void Stop()
        {
            service.Stop();
            // The fixed pause covers the worker's final write before the file is read back.
            Thread.Sleep(1000);
        }

        string[] EventMessages()
        {
            // Reads every entry of the Application log from the store set up in the constructor.
            return new EventLog("Application").Entries.Cast<EventLogEntry>().Select(e => e.Message).ToArray();
        }

        [Fact]
        public void DueScheduleRunsItsScriptsAndIsRecorded()
        {
            using (UdpClient otherPort = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Due six seconds ahead, which gives the service time to start and load it.
                TELLENORSchedule failing = Schedule(2, BLEnumFrequency.Single, DateTime.Now.AddSeconds(6), "Bad");
                // The failing schedule reports to a separate port, so its output cannot count
                // toward the three lines expected on the syslog listener.
                failing.ServerPort = ((IPEndPoint)otherPort.Client.LocalEndPoint).Port.ToString();
                data.WritetoFile(WarXml, new ArrayList { Schedule(1, BLEnumFrequency.Single, DateTime.Now.AddSeconds(6), "GetSum", "Plain"), failing });
                service.Start();
                // Three lines are expected from schedule 1: two from GetSum and one from Plain.
                List<string> lines = Receive(3, 40);
                WaitForCompleted(2);
                Stop();

                Assert.Equal(3, lines.Count);
                foreach (string text in new[] { "Sum is 17", "Loud is on", "Hello from plain" })
                {
                    // Every line carries priority 12, and each text must end its line after the
                    // header's space.
                    Assert.Contains(lines, l => l.StartsWith("<12>") && l.EndsWith(" " + text));
                }
                otherPort.Client.ReceiveTimeout = 1000;
                IPEndPoint from = null;
                // Output written before the throw is still sent.
                Assert.EndsWith(" half done", Encoding.UTF8.GetString(otherPort.Receive(ref from)));
            }
            TELLENORSchedule done = Saved(1), failed = Saved(2);
            Assert.Equal(BLEnumStatus.Processed, done.Status);
            Assert.True(DateTime.Now - done.LastExecutionDateTime < TimeSpan.FromMinutes(1));
            Assert.All(done.Pwrshellscripts.Cast<TELLENORPowerShellScript>(), s => Assert.Equal("Executed Successfully", s.LastExecutionStatus));
            Assert.Equal(BLEnumStatus.Failed, failed.Status);
            // The stored status is "Error" followed by the thrown message.
            Assert.Equal("Error disk is full", ((TELLENORPowerShellScript)failed.Pwrshellscripts[0]).LastExecutionStatus);
            Assert.Contains(EventMessages(), m => m.StartsWith("Completed the Schedule: 1 in"));
        }

        [Fact]
        public void DailyAndWeeklyRunAtTheirTimeAndAPastSingleIsDropped()
        {
            // Eight seconds ahead; schedules 2 and 3 carry a date three days back, so only their
            // time or weekday can make them due today.
            DateTime at = DateTime.Now.AddSeconds(8);
            TELLENORSchedule today = Schedule(3, BLEnumFrequency.Weekly, at.AddDays(-3), "Plain"), tomorrow = Schedule(4, BLEnumFrequency.Weekly, at, "Plain");
            // The weekday is converted through its number: today for schedule 3, tomorrow for
            // schedule 4.
            today.DayOfWeek = (BLEnumDayofWeek)(int)at.DayOfWeek;
            tomorrow.DayOfWeek = (BLEnumDayofWeek)(int)at.AddDays(1).DayOfWeek;
            data.WritetoFile(WarXml, new ArrayList
            {
                Schedule(1, BLEnumFrequency.Single, DateTime.Now.AddHours(-1), "Plain"),
                Schedule(2, BLEnumFrequency.Daily, at.AddDays(-3), "Plain"),
                today,
                tomorrow,
            });
            service.Start();
            List<string> lines = Receive(2, 30);
            WaitForCompleted(3);
            // After schedule 3 completes, one more short receive catches any extra line, which
            // would break the count of two.
            lines.AddRange(Receive(1, 2));
            Stop();

            // Daily: that time today; Weekly: that time on its day of week, whatever its date (today
            // for 3, tomorrow for 4); a Single already past is dropped unrun.
            Assert.Equal(2, lines.Count);
            Assert.Equal(BLEnumStatus.Processed, Saved(2).Status);
            Assert.Equal(BLEnumStatus.Processed, Saved(3).Status);
            Assert.Equal(BLEnumStatus.Active, Saved(4).Status);
            Assert.Equal(BLEnumStatus.Active, Saved(1).Status);
            // The first wait falls between one and nine seconds, which fits the eight-second
            // offset.
            Assert.Contains(EventMessages(), m => System.Text.RegularExpressions.Regex.IsMatch(m, @"^The next Schedule: 2 will run in 0d 0h 0m [1-9]s"));
            // Once run, the daily schedule comes next a day later, with weekly schedule 4.
            Assert.Contains(EventMessages(), m => m.StartsWith("The next Schedule: 2 will run in 0d 23h 59m"));
        }

        [Fact]
        public void ApplyFileReloadsTheSchedules()
        {
            TcpListener tcpServer = new TcpListener(IPAddress.Loopback, 0);
            tcpServer.Start();
            // The service starts before any WAR.xml exists; the schedule is written afterwards.
            service.Start();
            // A script with no header block is run whole; TCP lines carry the UDP priority.
            TELLENORSchedule sch = Schedule(5, BLEnumFrequency.Single, DateTime.Now.AddSeconds(6), "Bare");
            sch.OutputType = "TCP";
            sch.ServerPort = ((IPEndPoint)tcpServer.LocalEndpoint).Port.ToString();
            data.WritetoFile(WarXml, new ArrayList { sch });
            // The empty apply file is what prompts the service to reload WAR.xml, and the file is
            // expected to be gone afterwards.
            File.Create(Path.Combine("config", PELNETOHelper.APPLYFILE)).Close();
            string line = null;
            // Poll takes microseconds, so 30,000,000 gives the service 30 seconds to connect; if
            // it does not, line stays null and the assertions below fail.
            if (tcpServer.Server.Poll(30000000, SelectMode.SelectRead))
            {
                using (TcpClient accepted = tcpServer.AcceptTcpClient())
                {
                    accepted.ReceiveTimeout = 5000;
                    line = new StreamReader(accepted.GetStream()).ReadLine();
                }
            }
            WaitForCompleted(5);
            Stop();
            tcpServer.Stop();

            // TCP output carries the same priority, 12, as UDP.
            Assert.StartsWith("<12>", line);
            Assert.EndsWith(" Hello from bare", line);
            Assert.False(File.Exists(Path.Combine("config", PELNETOHelper.APPLYFILE)));
            Assert.Equal(BLEnumStatus.Processed, Saved(5).Status);
        }

        [Fact]
        public void ASingleScheduleMonthsAheadIsWaitedFor()
        {
            // Forty days is longer than the largest timeout an int of milliseconds can hold, about
            // 24.8 days.
            data.WritetoFile(WarXml, new ArrayList { Schedule(7, BLEnumFrequency.Single, DateTime.Now.AddDays(40), "Plain") });
            service.Start();
            // Two seconds is enough for the service to log the pending schedule; the assertion
            // expects that message exactly once in that time.
            Thread.Sleep(2000);
            Stop();

            // Written once: the wait is longer than WaitAny takes at a time.
            Assert.Single(EventMessages(), m => m.StartsWith("The next Schedule: 7 will run in "));
        }

        [Fact]
        public void StoppedServiceRunsNothing()
        {
            data.WritetoFile(WarXml, new ArrayList { Schedule(6, BLEnumFrequency.Single, DateTime.Now.AddSeconds(6), "Plain") });
            service.Start();
            // Stopped right after starting, before the schedule falls due six seconds later.
            Stop();

            // Nine seconds covers the due time with margin; nothing may arrive, and the schedule
            // stays Active.
            Assert.Empty(Receive(1, 9));
            Assert.Equal(BLEnumStatus.Active, Saved(6).Status);
        }

        [Fact]
        public void EditedConfigFileSwitchesTheTraceLogAndRotatesIt()
        {
            // The config file sits beside the assembly that holds ZENRENOLog.
            string config = Path.Combine(Path.GetDirectoryName(typeof(ZENRENOLog).Assembly.Location), ZENRENOLog.Process_CONFIG_FILE_NAME);
            string original = File.ReadAllText(config);
            // TraceLogs sits beside the assembly's folder.
            string traceLogs = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(config)), "TraceLogs");
            try
            {
                // Level 3 is Info, as at startup; the log reloads at most once in 15 seconds.
                string edited = original.Replace("\"TraceLogLifeTime\" value=\"0\"", "\"TraceLogLifeTime\" value=\"1500\"")
                                        .Replace("\"WARServiceTraceSwitch\" value=\"0\"", "\"WARServiceTraceSwitch\" value=\"3\"");
                // Writes the edited text up to 40 times, a second apart, stopping as soon as the
                // switch reads Info.
                for (int i = 0; i < 40 && ZENRENOLog.TraceLogSwitch.Level != TraceLevel.Info; i++)
                {
                    File.WriteAllText(config, edited);
                    Thread.Sleep(1000);
                }
                Assert.Equal(TraceLevel.Info, ZENRENOLog.TraceLogSwitch.Level);

                // A unique marker ties the log lines to this run, so older files cannot match.
                string marker = Guid.NewGuid().ToString();
                ZENRENOLog.Log("verbose " + marker, TraceLevel.Verbose);
                ZENRENOLog.Log("info " + marker, TraceLevel.Info);
                Thread.Sleep(3500);
                // The timer has finished the file that holds the line and started another.
                string finished = Directory.GetFiles(traceLogs, "ZENRENO*.log").Single(f => File.ReadAllText(f).Contains(marker));
                // Single above demands exactly one file with the marker; the Verbose line is below
                // the Info level and must be absent.
                Assert.DoesNotContain("verbose " + marker, File.ReadAllText(finished));
            }
            finally
            {
                // Restores the shared config file even when an assertion fails.
                File.WriteAllText(config, original);
            }

            // A file started in the second of a finished one gets the next second's stamp.
            string name = "Twice" + Guid.NewGuid().ToString("N");
            // The Guid in the name keeps the file pattern below from matching any other log.
            using (PELNETOTraceLog log = new PELNETOTraceLog(name + ".log", new TraceSwitch(name, "") { Level = TraceLevel.Info }))
            {
                log.Log("first", TraceLevel.Info);
                log.CreateNew();
                log.Log("second", TraceLevel.Info);
                log.CreateNew();
            }
            // Two files are expected, so a file begun in the same second as the one before it
            // takes a distinct stamp.
            Assert.Equal(2, Directory.GetFiles(traceLogs, name + "*.log").Length);
        }
    }
}
