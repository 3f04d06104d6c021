/*
 * Unit checks for the helper classes. They cover first-in, first-out order and the DoNotAdd gate
 * of the thread-safe list, and buffer zeroing. They also cover decoding script files by their byte
 * order mark in both the helper and the script controller, CreateFile against a missing and an
 * existing folder, the parse of script details, and the controller's file comparer. NoScriptsView
 * is an inert view that lets the controller be built without a UI.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using JALTETRA.WAR.Controller;
using JALTETRA.WAR.Helper;
using Xunit;

namespace JALTETRA.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ThreadSafeLinkListPopsInPushOrder()
        {
            PELNETOThreadSafeLinkList list = new PELNETOThreadSafeLinkList();
            list.Push("a");
            list.Push("b");
            // Pop returns the oldest item: after pushing a then b, a comes out first.
            Assert.Equal("a", list.Pop());
            list.Push("c");
            // The rest come out as b, then c, and a pop on the empty list yields null rather than
            // throwing.
            Assert.Equal(new object[] { "b", "c", null }, new[] { list.Pop(), list.Pop(), list.Pop() });
            Assert.Equal(0, list.Count);
            // With DoNotAdd set, Push is ignored and the count stays at zero.
            list.DoNotAdd = true;
            list.Push("d");
            Assert.Equal(0, list.Count);
        }

        [Fact]
        public void MemoryZeroOutClearsTheBuffer()
        {
            byte[] buffer = { 1, 2, 3 };
            PELNETOMemory.ZeroOut(buffer);
            Assert.Equal(new byte[3], buffer);
        }

        [Fact]
        public void ScriptReadersFollowTheByteOrderMark()
        {
            string folder = TestData.NewFolder();
            // Non-ASCII characters make a wrong decoding visible in the comparison.
            string text = "\"Grüße\" # ünïcode";
            File.WriteAllText(Path.Combine(folder, "le.ps1"), text, Encoding.Unicode);
            File.WriteAllText(Path.Combine(folder, "be.ps1"), text, Encoding.BigEndianUnicode);
            File.WriteAllText(Path.Combine(folder, "u8.ps1"), text, new UTF8Encoding(true));
            // The files differ only in encoding and byte order mark; Encoding.UTF32 writes a
            // little-endian mark.
            File.WriteAllText(Path.Combine(folder, "u32.ps1"), text, Encoding.UTF32);

            PELNETOHelper helper = new PELNETOHelper();
            Assert.Equal(Encoding.Unicode, PELNETOHelper.GetEncoding(Path.Combine(folder, "le.ps1")));
            Assert.Equal(Encoding.BigEndianUnicode, PELNETOPowerShellScriptController.GetEncoding(Path.Combine(folder, "be.ps1")));
            foreach (string name in new[] { "le.ps1", "be.ps1", "u8.ps1", "u32.ps1" })
            {
                Assert.Equal(text, helper.ReadPowerShellScript(folder, name));
                Assert.Equal(text, new PELNETOPowerShellScriptController(new NoScriptsView(), null).ReadPowerShellScript(folder, name));
            }
            // A missing script reads as an empty string.
            Assert.Equal("", helper.ReadPowerShellScript(folder, "missing.ps1"));

            string created = Path.Combine(folder, "config", PELNETOHelper.APPLYFILE);
            // CreateFile does not make missing folders, so it fails until config exists, then
            // creates an empty file.
            Assert.False(helper.CreateFile(created));
            Directory.CreateDirectory(Path.Combine(folder, "config"));
            Assert.True(helper.CreateFile(created));
            Assert.Equal(0, new FileInfo(created).Length);
        }

        [Fact]
        public void ScriptDetailsWithoutTheEndTagAreEmpty()
        {
            // Only the start tag is present, so no details are extracted.
            Assert.Equal("", new PELNETOHelper().GetScriptDetails(".DESCRIPTION_START but no end"));
        }

        [Fact]
        public void ControllerComparerOrdersFilesByCreationTime()
        {
            string folder = TestData.NewFolder();
            File.WriteAllText(Path.Combine(folder, "older.ps1"), "");
            // Over a second apart so the creation times differ; the array lists the newest first,
            // so sorting must reorder it.
            System.Threading.Thread.Sleep(1100);
            File.WriteAllText(Path.Combine(folder, "newer.ps1"), "");
            FileInfo[] files = { new FileInfo(Path.Combine(folder, "newer.ps1")), new FileInfo(Path.Combine(folder, "older.ps1")) };
            Array.Sort(files, new JALTETRA.WAR.Controller.CompareFileByDate());
            Assert.Equal(new[] { "older.ps1", "newer.ps1" }, files.Select(f => f.Name));
        }

        class NoScriptsView : IPowerShellScriptsView
        {
            public void SetController(PELNETOPowerShellScriptController controller) { }
            public void ClearPSCList() { }
            public void AddPowerShellScriptToList(JALTETRA.WAR.Model.TELLENORPowerShellScript psc) { }
            /// <summary>
            /// Returns null; the tests only build the controller to read files through it.
            /// </summary>
            public System.Collections.ArrayList GetSelectedPowerShellScripts() { return null; }
            public void ClearPSCDetails() { }
            public string SelectedPwrshellscriptAbout { get; set; }
        }
    }
}
