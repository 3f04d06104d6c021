using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using JALTETRA.WAR.Controller;
using JALTETRA.WAR.DAL;
using JALTETRA.WAR.Enumerations;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
using Xunit;

namespace JALTETRA.Tests
{
    public class DataTests
    {
        static TELLENORSchedule NewSchedule(int id)
        {
            TELLENORSchedule sch = new TELLENORSchedule();
            sch.SchID = id;
            sch.SchDesc = "Disk report " + id;
            sch.Frequency = BLEnumFrequency.Weekly;
            sch.DayOfWeek = BLEnumDayofWeek.Tuesday;
            sch.Runtime = new DateTime(2026, 1, 1, 9, 30, 0);
            sch.RunDate = new DateTime(2026, 3, 5);
            sch.ServerIP = "127.0.0.1";
            sch.ServerPort = "514";
            sch.OutputType = "UDP";
            ArrayList parameters = new ArrayList();
            parameters.Add(new TELLENORParameter("Number", "7", BLEnumPSDataType.Int, "Number to add", "The number added"));
            parameters.Add(new TELLENORParameter("Loud", "true", BLEnumPSDataType.Boolean, "Loud", "Second line"));
            sch.Pwrshellscripts.Add(new TELLENORPowerShellScript("GetSum", TestData.ParamScript, "", "", parameters));
            sch.Pwrshellscripts.Add(new TELLENORPowerShellScript("Plain", TestData.PlainScript, "", "", new ArrayList()));
            return sch;
        }

        [Fact]
        public void ScheduleFileRoundTripsEncrypted()
        {
            string xml = Path.Combine(TestData.NewFolder(), "WAR.xml");
            PELNETOSchedulesData data = new PELNETOSchedulesData();
            data.WritetoFile(xml, new ArrayList { NewSchedule(3), NewSchedule(8) });

            string cfg = xml.Replace(".xml", ".cfg");
            Assert.False(File.Exists(xml));
            Assert.DoesNotContain("Disk report", Encoding.UTF8.GetString(File.ReadAllBytes(cfg)));

            ArrayList read = data.GetSchedulesData(xml);
            Assert.Equal(2, read.Count);
            TELLENORSchedule sch = (TELLENORSchedule)read[1];
            Assert.Equal(8, sch.SchID);
            Assert.Equal("Disk report 8", sch.SchDesc);
            Assert.Equal(BLEnumFrequency.Weekly, sch.Frequency);
            Assert.Equal(BLEnumDayofWeek.Tuesday, sch.DayOfWeek);
            Assert.Equal(new DateTime(2026, 3, 5, 9, 30, 0), sch.ScheduleTime);
            Assert.Equal(DateTime.MinValue, sch.LastExecutionDateTime);
            Assert.Equal(BLEnumStatus.Active, sch.Status);
            Assert.Equal(new[] { "127.0.0.1", "514", "UDP" }, new[] { sch.ServerIP, sch.ServerPort, sch.OutputType });
            TELLENORPowerShellScript psc = (TELLENORPowerShellScript)sch.Pwrshellscripts[0];
            Assert.Equal("GetSum", psc.PSCName);
            Assert.Equal(TestData.ParamScript, psc.PSCDetails);
            Assert.Equal("Adds a number to the input.", psc.PSCAbout.Trim());
            TELLENORParameter loud = (TELLENORParameter)psc.PSParameters[1];
            Assert.Equal(new object[] { "Loud", "true", BLEnumPSDataType.Boolean, "Loud", "Second line" },
                new object[] { loud.Key, loud.Value, loud.PSDataType, loud.KeyDisplay, loud.KeyDescription });
            Assert.Empty(((TELLENORPowerShellScript)sch.Pwrshellscripts[1]).PSParameters);
        }

        [Fact]
        public void UpdateXMLFileRecordsRunOfMatchingSchedule()
        {
            string xml = Path.Combine(TestData.NewFolder(), "WAR.xml");
            PELNETOSchedulesData data = new PELNETOSchedulesData();
            Assert.False(data.UpdateXMLFile(xml, new ArrayList()));
            data.WritetoFile(xml, new ArrayList { NewSchedule(1), NewSchedule(2) });

            TELLENORSchedule ran = NewSchedule(2);
            ran.Status = BLEnumStatus.Failed;
            ran.LastExecutionDateTime = new DateTime(2026, 12, 1, 10, 0, 0);
            ((TELLENORPowerShellScript)ran.Pwrshellscripts[0]).LastExecutionStatus = "Error boom";
            ((TELLENORPowerShellScript)ran.Pwrshellscripts[1]).LastExecutionStatus = "Executed Successfully";
            Assert.True(data.UpdateXMLFile(xml, new ArrayList { ran }));

            ArrayList read = data.GetSchedulesData(xml);
            TELLENORSchedule other = (TELLENORSchedule)read[0], sch = (TELLENORSchedule)read[1];
            Assert.Equal(BLEnumStatus.Active, other.Status);
            Assert.Equal(BLEnumStatus.Failed, sch.Status);
            Assert.Equal(ran.LastExecutionDateTime, sch.LastExecutionDateTime);
            Assert.Equal("Error boom", ((TELLENORPowerShellScript)sch.Pwrshellscripts[0]).LastExecutionStatus);
            Assert.Equal("Executed Successfully", ((TELLENORPowerShellScript)sch.Pwrshellscripts[1]).LastExecutionStatus);
        }

        [Fact]
        public void ScriptFolderListsDecryptedScriptsOldestFirst()
        {
            string folder = TestData.NewFolder();
            TestData.WriteEncryptedScript(folder, "GetSum", TestData.ParamScript);
            System.Threading.Thread.Sleep(1100);
            TestData.WriteEncryptedScript(folder, "Plain", TestData.PlainScript);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a script");

            ArrayList scripts = new PELNETOPowerShellScriptData().GetPowerShellFiles(folder);
            Assert.Equal(new[] { "GetSum", "Plain" }, new[] { ((TELLENORPowerShellScript)scripts[0]).PSCName, ((TELLENORPowerShellScript)scripts[1]).PSCName });
            TELLENORPowerShellScript sum = (TELLENORPowerShellScript)scripts[0];
            Assert.Equal(TestData.ParamScript, sum.PSCDetails);
            Assert.Equal("Adds a number to the input.", sum.PSCAbout);
            TELLENORParameter number = (TELLENORParameter)sum.PSParameters[0], loud = (TELLENORParameter)sum.PSParameters[1];
            Assert.Equal(new object[] { "Number", "5", BLEnumPSDataType.Int, "Number to add", "The number added to 10" },
                new object[] { number.Key, number.Value, number.PSDataType, number.KeyDisplay, number.KeyDescription });
            Assert.Equal(new object[] { "Loud", "false", BLEnumPSDataType.Boolean }, new object[] { loud.Key, loud.Value, loud.PSDataType });
            Assert.Equal("No Details available", ((TELLENORPowerShellScript)scripts[1]).PSCAbout);
            Assert.Empty(((TELLENORPowerShellScript)scripts[1]).PSParameters);

            // A file that does not decrypt ends the listing; the scripts before it stay.
            System.Threading.Thread.Sleep(1100);
            File.WriteAllText(Path.Combine(folder, "Broken.ps1"), "\"plain text, not encrypted\"");
            Assert.Equal(2, new PELNETOPowerShellScriptData().GetPowerShellFiles(folder).Count);
        }

        class StatusView : IStatusView
        {
            public PELNETOStatusController Controller;
            public ArrayList Rows = new ArrayList();
            public void SetController(PELNETOStatusController controller) { Controller = controller; }
            public void AddStatusToGrid(TELLENORStatus status) { Rows.Add(status); }
        }

        [Fact]
        public void StatusFileIsWrittenAndStatusViewLoaded()
        {
            string folder = TestData.NewFolder();
            string statusFile = Path.Combine(folder, PELNETOHelper.CONFIGSTATUSFILENAME);
            TELLENORStatus status = new TELLENORStatus();
            status.SchID = 4;
            status.Status = BLEnumStatus.Processed;
            status.Pwrshellscripts.Add(new TELLENORPowerShellScript("GetSum", "details", "", "", null));
            new PELNETOStatusData().WritetoStatusFile(statusFile, new ArrayList { status });
            XmlDocument written = new XmlDocument();
            written.Load(statusFile);
            Assert.Equal("4", written.SelectSingleNode("//Schedule/ScheduleID").InnerText);
            Assert.Equal("Processed", written.SelectSingleNode("//Schedule/Status").InnerText);
            Assert.Equal("details", written.SelectSingleNode("//Schedule/PowerShellScript/GetSum").InnerText);

            // The status is read from a schedule file in its plain XML form.
            string xml = Path.Combine(folder, "WAR.xml");
            TELLENORSchedule sch = NewSchedule(6);
            sch.Status = BLEnumStatus.Failed;
            ((TELLENORPowerShellScript)sch.Pwrshellscripts[0]).LastExecutionStatus = "Error boom";
            new PELNETOSchedulesData().WritetoFile(xml, new ArrayList { sch });
            File.WriteAllText(xml, PELNETOTripleDESProvider.DecryptFile(xml.Replace(".xml", ".cfg"), Guid.Empty).OuterXml);

            StatusView view = new StatusView();
            PELNETOStatusController controller = new PELNETOStatusController(view, new ArrayList());
            controller.Getstatus(Path.Combine(folder, "missing.xml"));
            controller.LoadStatusView();
            Assert.Empty(view.Rows);
            controller.Getstatus(xml);
            controller.LoadStatusView();
            TELLENORStatus row = (TELLENORStatus)Assert.Single(view.Rows);
            Assert.Equal(6, row.SchID);
            Assert.Equal(BLEnumStatus.Failed, row.Status);
            Assert.Equal(new[] { "GetSum", "Plain" }, new[] { ((TELLENORPowerShellScript)row.Pwrshellscripts[0]).PSCName, ((TELLENORPowerShellScript)row.Pwrshellscripts[1]).PSCName });
            Assert.Equal("Error boom", ((TELLENORPowerShellScript)row.Pwrshellscripts[0]).LastExecutionStatus);
        }
    }
}
