/*
 * Exercises the data layer against files in fresh folders from TestData.NewFolder. Schedules are
 * expected to be stored only as an encrypted .cfg beside the given .xml path and to read back
 * whole. The script folder reader is expected to list scripts in creation order, passing over
 * other files and one that does not decrypt. Status data is written, then loaded through
 * PELNETOStatusController into a stub view that collects rows.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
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
        [Fact]
        public void ScheduleFileIsStoredEncrypted()
        {
            string xml = Path.Combine(TestData.NewFolder(), "WAR.xml");
            PELNETOSchedulesData data = new PELNETOSchedulesData();
            // Nothing has been written yet, so the update is expected to fail rather than create
            // the file.
            Assert.False(data.UpdateXMLFile(xml, new ArrayList()));
            TELLENORSchedule sch = new TELLENORSchedule();
            sch.SchDesc = "Disk report";
            sch.Pwrshellscripts.Add(new TELLENORPowerShellScript("Plain", TestData.PlainScript, "", "", new ArrayList()));
            data.WritetoFile(xml, new ArrayList { sch });

            // Only the .cfg twin is kept on disk, yet GetSchedulesData below still reads it
            // through the .xml path.
            Assert.False(File.Exists(xml));
            // The description must not appear as readable UTF-8 in the stored bytes.
            Assert.DoesNotContain("Disk report", Encoding.UTF8.GetString(File.ReadAllBytes(xml.Replace(".xml", ".cfg"))));
            Assert.Equal("Disk report", ((TELLENORSchedule)Assert.Single(data.GetSchedulesData(xml))).SchDesc);

            // A schedule file that does not decrypt is left as it was, and the update fails.
            string other = Path.Combine(TestData.NewFolder(), "WAR.xml");
            File.WriteAllText(other.Replace(".xml", ".cfg"), "not encrypted");
            Assert.False(data.UpdateXMLFile(other, new ArrayList { sch }));
            Assert.Equal("not encrypted", File.ReadAllText(other.Replace(".xml", ".cfg")));
        }

        [Fact]
        public void ScriptFolderSkipsOtherFilesAndOneThatDoesNotDecrypt()
        {
            string folder = TestData.NewFolder();
            TestData.WriteEncryptedScript(folder, "Plain", TestData.PlainScript);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a script");
            // Each pause of over a second gives the files distinct creation times, which fixes the
            // order the listing is expected to follow.
            System.Threading.Thread.Sleep(1100);
            // The .ps1 extension makes this file a candidate, unlike notes.txt, but its content is
            // not encrypted.
            File.WriteAllText(Path.Combine(folder, "Broken.ps1"), "\"plain text, not encrypted\"");
            System.Threading.Thread.Sleep(1100);
            TestData.WriteEncryptedScript(folder, "GetSum", TestData.ParamScript);

            // The scripts before and after the file that does not decrypt are listed.
            Assert.Equal(new[] { "Plain", "GetSum" }, new PELNETOPowerShellScriptData().GetPowerShellFiles(folder).Cast<TELLENORPowerShellScript>().Select(p => p.PSCName));
        }

        /// <summary>
        /// Stub view that keeps the controller it is handed and records each status row, so the
        /// test can count and inspect the rows.
        /// </summary>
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
            string statusFile = Path.Combine(TestData.NewFolder(), PELNETOHelper.CONFIGSTATUSFILENAME);
            TELLENORStatus status = new TELLENORStatus();
            status.SchID = 4;
            status.Status = BLEnumStatus.Failed;
            status.Pwrshellscripts.Add(new TELLENORPowerShellScript("GetSum", "details", "", "Error boom", null));
            status.Pwrshellscripts.Add(new TELLENORPowerShellScript("Plain", "details", "", "Executed Successfully", null));
            new PELNETOStatusData().WritetoStatusFile(statusFile, new ArrayList { status });

            StatusView view = new StatusView();
            PELNETOStatusController controller = new PELNETOStatusController(view, new ArrayList());
            // A status path with no file behind it must leave the view with no rows.
            controller.Getstatus(statusFile + ".missing");
            controller.LoadStatusView();
            Assert.Empty(view.Rows);
            controller.Getstatus(statusFile);
            controller.LoadStatusView();
            TELLENORStatus row = (TELLENORStatus)Assert.Single(view.Rows);
            Assert.Equal(4, row.SchID);
            Assert.Equal(BLEnumStatus.Failed, row.Status);
            // The order of scripts inside a status survives the write and reload.
            Assert.Equal(new[] { "GetSum", "Plain" }, new[] { ((TELLENORPowerShellScript)row.Pwrshellscripts[0]).PSCName, ((TELLENORPowerShellScript)row.Pwrshellscripts[1]).PSCName });
            Assert.Equal("Error boom", ((TELLENORPowerShellScript)row.Pwrshellscripts[0]).LastExecutionStatus);

            // A status file that cannot be written is not reported as saved.
            Assert.ThrowsAny<IOException>(() => new PELNETOStatusData().WritetoStatusFile(Path.Combine(statusFile, "missing"), new ArrayList { status }));
        }
    }
}
