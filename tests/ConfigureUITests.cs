/*
 * Tests the configuration program's forms end to end against a fresh folder per test. Each test
 * fills Scripts/ and config/WAR.xml through MakeFolder, then runs its body on a separate STA
 * thread via OnUIThread, where the windows are created and the message loop is pumped. Open builds
 * frmConfigure with its two controllers and pumps until the script list, the schedule grid and
 * both background loaders settle. Private fields and handlers are reached by reflection through
 * Field and Handler, and modal dialogs through WhenOpen timers that act inside the dialog's own
 * loop. Errors from any of these paths are kept in uiError and rethrown by Rethrow, after each
 * Click and when the thread ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using JALTETRA.WAR.Configure.UI;
using JALTETRA.WAR.Controller;
using JALTETRA.WAR.DAL;
using JALTETRA.WAR.Enumerations;
using JALTETRA.WAR.Model;
using Xunit;

namespace JALTETRA.Tests
{
    /// <summary>
    /// The configuration program's real forms in windows (under xvfb-run), driven
    /// through their toolbar buttons, list items, grid rows and dialog fields.
    /// </summary>
    public class ConfigureUITests
    {
        /// <summary>
        /// Shared by the test thread, the UI thread and timer callbacks; only the first error is
        /// kept, because every writer uses ??, so a later failure caused by the first one does not
        /// hide it.
        /// </summary>
        static Exception uiError;
        /// <summary>
        /// Root of this test's working folder, set by MakeFolder and read by Open and the
        /// assertions on the files under config/.
        /// </summary>
        string folder;
        /// <summary>
        /// Taken just before the form is built; PastWatcherPause measures from it.
        /// </summary>
        DateTime openedAt;

        // The folder the program works in: Scripts/ with two encrypted scripts, the older one
        // written last, and config/WAR.cfg with a never-run schedule and a failed one.
        void MakeFolder()
        {
            folder = TestData.NewFolder();
            // Open points the script controller at this directory and waits for exactly two items,
            // so it must hold exactly the two scripts written here.
            string scripts = Path.Combine(folder, "Scripts");
            Directory.CreateDirectory(scripts);
            TestData.WriteEncryptedScript(scripts, "GetSum", TestData.ParamScript);
            // WriteEncryptedScript returns the file path; moving Plain's write time back an hour
            // makes it older than GetSum, which is why C1 expects Plain listed first.
            File.SetLastWriteTime(TestData.WriteEncryptedScript(scripts, "Plain", TestData.PlainScript), DateTime.Now.AddHours(-1));
            Directory.CreateDirectory(Path.Combine(folder, "config"));
            // An empty server also gives an empty port in Schedule; C5 relies on this schedule
            // showing default output settings and no parameters.
            TELLENORSchedule never = Schedule(8, "Defaults", "", "Plain");
            TELLENORSchedule failed = Schedule(3, "Disk report", "127.0.0.1", "GetSum", "Plain");
            // Marking schedule 3 failed, with only its first script failed, lets C1 check that the
            // row and only that script's child row are tinted.
            failed.Status = BLEnumStatus.Failed;
            failed.LastExecutionDateTime = DateTime.Now.AddHours(-2);
            ((TELLENORPowerShellScript)failed.Pwrshellscripts[0]).LastExecutionStatus = "WARScriptFailed. Error : boom";
            ((TELLENORPowerShellScript)failed.Pwrshellscripts[1]).LastExecutionStatus = "Executed Successfully";
            // Both schedules go to config/WAR.xml, 8 before 3, the order C1 and C6 expect in the
            // grid and the file.
            WriteSchedules(folder, never, failed);
        }

        /// <summary>
        /// Builds a daily schedule whose scripts take their text from TestData; only GetSum gets a
        /// parameter, Number = "7", which C5 and C6 later find in the details and in the Run Now
        /// copy.
        /// </summary>
        static TELLENORSchedule Schedule(int id, string description, string server, params string[] scripts)
        {
            TELLENORSchedule sch = new TELLENORSchedule();
            sch.SchID = id;
            sch.SchDesc = description;
            sch.Frequency = BLEnumFrequency.Daily;
            sch.Runtime = new DateTime(2026, 1, 1, 9, 30, 0);
            // C1 expects the grid's time cell to join the date part of RunDate with the time of
            // Runtime.
            sch.RunDate = new DateTime(2026, 3, 5);
            sch.ServerIP = server;
            // A port is set only when a server is given, so the schedule without a server keeps
            // both empty.
            sch.ServerPort = server == "" ? "" : "514";
            sch.OutputType = "UDP";
            foreach (string name in scripts)
            {
                ArrayList parameters = new ArrayList();
                if (name == "GetSum")
                {
                    parameters.Add(new TELLENORParameter("Number", "7", BLEnumPSDataType.Int, "Number to add", "The number added to 10"));
                }
                sch.Pwrshellscripts.Add(new TELLENORPowerShellScript(name, name == "GetSum" ? TestData.ParamScript : TestData.PlainScript, "", "", parameters));
            }
            return sch;
        }

        static void WriteSchedules(string folder, params TELLENORSchedule[] schedules)
        {
            // Replaces the whole file with exactly the given schedules, in order.
            new PELNETOSchedulesData().WritetoFile(Path.Combine(folder, "config", "WAR.xml"), new ArrayList(schedules));
        }

        static List<TELLENORSchedule> ReadSchedules(string folder)
        {
            // Cast throws InvalidCastException if the file yields anything other than
            // TELLENORSchedule, which fails the test.
            return new PELNETOSchedulesData().GetSchedulesData(Path.Combine(folder, "config", "WAR.xml")).Cast<TELLENORSchedule>().ToList();
        }

        // Starts the program as its Main does, on this folder, and waits for the lists to fill.
        frmConfigure Open(int schedules)
        {
            openedAt = DateTime.Now;
            frmConfigure form = new frmConfigure();
            // The trailing separator is kept; C9 expects the same form in txtSMFPath after
            // Connect.
            form.SMFPath = folder + Path.DirectorySeparatorChar;
            PELNETOPowerShellScriptController scripts = new PELNETOPowerShellScriptController(form, new ArrayList());
            scripts.GetPowerShellFiles(Path.Combine(folder, "Scripts"));
            new PELNETOConfigureController(form, new ArrayList());
            form.Show();
            // The script count is fixed at two by MakeFolder, while the schedule count comes from
            // the caller; waiting for both loaders to be idle as well keeps a half-finished load
            // from being asserted on.
            Pump(() => Field<UltraListView>(form, "lvwPSC").Items.Count == 2 && Grid(form).Rows.Count == schedules && Idle(form), "the scripts and schedules");
            return form;
        }

        // Neither of the form's loaders is busy.
        static bool Idle(frmConfigure form)
        {
            return !Field<BackgroundWorker>(form, "backgroundWorker1").IsBusy && !Field<BackgroundWorker>(form, "backgroundWorker2").IsBusy;
        }

        // The watcher reloads at most once in 2 seconds, counted from the form's start.
        void PastWatcherPause()
        {
            // Half a second is added over the two-second pause, so a later file change lands after
            // the pause even though the form's own start comes slightly after openedAt.
            Pump(() => DateTime.Now > openedAt.AddSeconds(2.5), "the watcher's pause");
        }

        static UltraGrid Grid(frmConfigure form)
        {
            return Field<UltraGrid>(form, "grdSchedules");
        }

        static List<string> GridColumn(frmConfigure form, int cell)
        {
            // Convert.ToString turns a null cell into "", so an empty status reads as "" in C1.
            return Grid(form).Rows.Select(r => Convert.ToString(r.Cells[cell].Value)).ToList();
        }

        /// <summary>
        /// Every row is set, so rows selected earlier are cleared; cell 0 holds the schedule ID.
        /// </summary>
        static void Select(frmConfigure form, params int[] ids)
        {
            foreach (UltraGridRow row in Grid(form).Rows)
            {
                row.Selected = ids.Contains(Convert.ToInt32(row.Cells[0].Value));
            }
        }

        // Clicks the button the toolbars manager shows for the tool.
        static void Click(Form form, string toolKey)
        {
            // Find searches all nested controls by name; First throws if no Button with that name
            // exists.
            form.Controls.Find(toolKey, true).OfType<Button>().First().PerformClick();
            // Errors from a WhenOpen callback that ran inside a dialog opened by this click
            // surface here, at the click that caused them.
            Rethrow();
        }

        static string Text(Form form, string field)
        {
            return Field<Control>(form, field).Text;
        }

        static T Field<T>(object owner, string name)
        {
            // Looks only at fields declared on the runtime type; an unknown name makes GetField
            // return null and the GetValue call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        static void Handler(object owner, string name, params object[] args)
        {
            // Only non-public instance methods are found; an exception inside the handler arrives
            // wrapped in TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        // Runs the test on a thread of its own, where its windows live.
        static void OnUIThread(Action body)
        {
            // Cleared at the start so an error left by an earlier test cannot fail this one.
            uiError = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Mono's WinForms context posts to the first thread that made a control in
                    // this process, which need not be this one; the forms' BackgroundWorkers
                    // report completion through the thread pool instead.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                    body();
                }
                catch (Exception ex)
                {
                    // The body's failure is recorded rather than rethrown so that the cleanup
                    // below still runs on this thread.
                    uiError = uiError ?? ex;
                }
                try
                {
                    // Disposing on this thread, which owns the windows, keeps forms from leaking
                    // into the next test; ToArray copies the list because disposing changes
                    // OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        form.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    uiError = uiError ?? ex;
                }
                // Restores the default that was turned off above, for code that runs after this
                // test.
                WindowsFormsSynchronizationContext.AutoInstall = true;
            });
            // WinForms controls and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A hung dialog fails the test after two minutes instead of blocking the run.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the UI test did not finish");
            Rethrow();
        }

        static void Rethrow()
        {
            if (uiError != null)
            {
                // ExceptionDispatchInfo rethrows with the original stack trace, so the failure
                // points into the UI code.
                ExceptionDispatchInfo.Capture(uiError).Throw();
            }
        }

        // Runs the message loop until done says so; done may fail while a reload is halfway.
        static void Pump(Func<bool> done, string what)
        {
            // Each wait gives up after 20 seconds, checking every 20 ms between message-loop
            // passes.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!Try(done))
            {
                Assert.True(DateTime.Now < until, "timed out waiting for " + what);
                // Lets timers, BackgroundWorker results and WhenOpen callbacks run on this thread
                // while waiting.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static bool Try(Func<bool> done)
        {
            try
            {
                // For example, GridColumn(form, 4)[0] on a grid that a reload has just emptied
                // throws from the list indexer; that counts as not done yet.
                return done();
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        // Once a window of that class is shown, runs act on it from the message loop, also
        // inside a modal dialog's loop; a failure closes the window and is rethrown later.
        static void WhenOpen(string formClass, Action<Form> act)
        {
            // A WinForms timer ticks on the thread that owns the message loop, including a modal
            // dialog's loop, so act runs on the dialog's thread while ShowDialog is still blocking
            // the click.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // Matching on class name and visibility skips hidden or already-closed instances.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formClass && f.Visible);
                if (form == null)
                {
                    return;
                }
                // Disposed before acting so act runs once, even if it pumps messages or opens
                // further dialogs.
                timer.Dispose();
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    uiError = uiError ?? ex;
                    // Closing the window ends the modal loop, so the blocked click returns and its
                    // Rethrow reports the error.
                    form.Close();
                }
            };
            timer.Start();
        }

        // Closes the next message box, keeping its text.
        static void AnswerMessageBox(List<string> texts)
        {
            // Each call answers one box only, so tests call it again before every action that
            // shows a message.
            WhenOpen("MessageBoxForm", box =>
            {
                // Reads the private text field of the message box form before it closes.
                texts.Add(Field<string>(box, "msgbox_text"));
                box.Close();
            });
        }

        [Fact]
        public void C1_OpenListsScriptsOldestFirstAndSchedulesWithFailedTinted()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                UltraListView scripts = Field<UltraListView>(form, "lvwPSC");
                // Oldest first: Plain was given the earlier write time in MakeFolder.
                Assert.Equal(new[] { "Plain", "GetSum" }, scripts.Items.Cast<UltraListViewItem>().Select(i => (string)i.Value));
                Assert.Equal(new[] { "8", "3" }, GridColumn(form, 0));
                Assert.Equal(new[] { "Defaults", "Disk report" }, GridColumn(form, 1));
                Assert.Equal(new DateTime(2026, 3, 5, 9, 30, 0), Grid(form).Rows[1].Cells[2].Value);
                Assert.Equal("Never Run", GridColumn(form, 3)[0]);
                // Schedule 8 has no status and reads as "", schedule 3 was marked failed.
                Assert.Equal(new[] { "", "Failed" }, GridColumn(form, 4));
                Assert.Equal(new[] { "Daily", "Daily" }, GridColumn(form, 5));
                // Only the failed schedule's row is tinted; the other row keeps an empty
                // BackColor.
                Assert.Equal(Color.Wheat, Grid(form).Rows[1].Appearance.BackColor);
                Assert.True(Grid(form).Rows[0].Appearance.BackColor.IsEmpty);
                // Under schedule 3, the first script row is GetSum, the one with the failed
                // status.
                UltraGridRow failedScript = Grid(form).Rows[1].ChildBands["Band 3"].Rows[0];
                Assert.Equal("GetSum", failedScript.Cells[0].Value);
                Assert.Equal(Color.Wheat, failedScript.Appearance.BackColor);
            });
        }

        [Fact]
        public void C2_ActivatingAScriptShowsItsDescription()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                UltraListView scripts = Field<UltraListView>(form, "lvwPSC");
                // Calls the private handler directly with item 1, which is GetSum in the list
                // order checked by C1.
                Handler(form, "lvwPSC_ItemActivated", scripts, new ItemActivatedEventArgs(scripts.Items[1]));
                string nl = Environment.NewLine;
                // The details show the name, a blank line and the script's description; Trim drops
                // surrounding whitespace.
                Assert.Equal("GetSum" + nl + nl + "Adds a number to the input.", Text(form, "txtDetails").Trim());
                Handler(form, "lvwPSC_ItemActivated", scripts, new ItemActivatedEventArgs(scripts.Items[0]));
                Assert.Equal("Plain" + nl + nl + "No Details available", Text(form, "txtDetails").Trim());
            });
        }

        [Fact]
        public void C3_CheckedScriptsAreListedAndCheckUncheckTogglesAll()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                UltraListView scripts = Field<UltraListView>(form, "lvwPSC");
                // Checking one item updates txtSelected at once, with no click needed.
                scripts.Items[1].CheckState = CheckState.Checked;
                Assert.StartsWith("GetSum", Text(form, "txtSelected"));
                Assert.DoesNotContain("Plain", Text(form, "txtSelected"));
                // With one of two items checked, the first toggle leaves all unchecked and the
                // second checks all.
                Click(form, "CheckUncheck");
                Assert.All(scripts.Items.Cast<UltraListViewItem>(), i => Assert.Equal(CheckState.Unchecked, i.CheckState));
                Assert.Equal("", Text(form, "txtSelected"));
                Click(form, "CheckUncheck");
                Assert.All(scripts.Items.Cast<UltraListViewItem>(), i => Assert.Equal(CheckState.Checked, i.CheckState));
                Assert.Contains("Plain", Text(form, "txtSelected"));
                Assert.Contains("GetSum", Text(form, "txtSelected"));
            });
        }

        [Fact]
        public void C4_TheScheduleDialogRefusesIncompleteSchedulesAndSavesANewOne()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                List<string> messages = new List<string>();
                AnswerMessageBox(messages);
                Click(form, "Schedule");
                // With nothing checked the dialog is not opened; only this message appears.
                Assert.Equal(new[] { "Please select a Assessment to schedule" }, messages);

                UltraListView scripts = Field<UltraListView>(form, "lvwPSC");
                scripts.Items.SetCheckState(CheckState.Checked);
                WhenOpen("frmSchedule", dialog => Click(dialog, "Cancel"));
                Click(form, "Schedule");
                // Cancel leaves WAR.xml with its two schedules.
                Assert.Equal(2, ReadSchedules(folder).Count);

                PastWatcherPause();
                WhenOpen("frmSchedule", dialog =>
                {
                    // The description starts as the checked scripts' names, comma-joined in list
                    // order.
                    Assert.Equal("Plain,GetSum", Text(dialog, "txtDescription"));
                    Assert.Equal("Single", Text(dialog, "ultCmbFrequency"));
                    UltraGrid parameters = Field<UltraGrid>(dialog, "grdParameters");
                    Assert.Equal(new[] { "Number to add", "Loud" }, parameters.Rows.Select(r => Convert.ToString(r.Cells[0].Value)));
                    // Activating the second parameter's value cell puts that parameter's help text
                    // in the status bar.
                    Handler(dialog, "grdParameters_BeforeCellActivate", parameters, new CancelableCellEventArgs(parameters.Rows[1].Cells[1]));
                    Assert.Equal("Writes a second line", Text(dialog, "ultStatusBar").Trim());

                    // Each refusal shows its message and leaves the dialog open and WAR.cfg as it was.
                    Action<string> refused = message =>
                    {
                        AnswerMessageBox(messages);
                        Click(dialog, "Save");
                        Assert.Equal(message, messages.Last());
                        Assert.True(dialog.Visible);
                        Assert.Equal(2, ReadSchedules(folder).Count);
                    };
                    Control description = Field<Control>(dialog, "txtDescription");
                    description.Text = " ";
                    refused("Please enter Schedule Description");
                    description.Text = "Nightly sum";
                    UltraOptionSet output = Field<UltraOptionSet>(dialog, "ultOptDefault_Syslog");
                    // Option 1 fills the server field, as the next assertion checks.
                    output.CheckedIndex = 1;
                    Assert.Equal("127.0.0.1", Text(dialog, "txtServer"));
                    Field<Control>(dialog, "txtServer").Text = "";
                    refused("Please enter server name");
                    Field<Control>(dialog, "txtServer").Text = "127.0.0.1";
                    UltraOptionSet protocol = Field<UltraOptionSet>(dialog, "ultTCP_UDP");
                    // Option 1 gives port 514 and option 0 gives 1468; ending on 1 is what makes
                    // the saved schedule use 514 with UDP.
                    protocol.CheckedIndex = 1;
                    Assert.Equal("514", Text(dialog, "txtPort"));
                    protocol.CheckedIndex = 0;
                    Assert.Equal("1468", Text(dialog, "txtPort"));
                    Field<Control>(dialog, "txtPort").Text = "";
                    refused("Please enter port number name");
                    protocol.CheckedIndex = 1;

                    // The value is typed into the grid and left in edit mode; Save commits it.
                    DataGridView cells = parameters.Controls.OfType<DataGridView>().Single();
                    cells.CurrentCell = cells.Rows[0].Cells[1];
                    cells.BeginEdit(true);
                    cells.EditingControl.Text = "";
                    refused("Please enter values for each of the parameters.");
                    cells.CurrentCell = cells.Rows[0].Cells[1];
                    cells.BeginEdit(true);
                    // "12" is left in the editor; the refused save below does not clear it, and
                    // the final save stores it.
                    cells.EditingControl.Text = "12";
                    Field<UltraDateTimeEditor>(dialog, "dtpDate").Value = DateTime.Now.AddDays(-1);
                    refused("Please enter Start Time and Date greater than today's date and time.");

                    // Row 2 of each combo becomes Weekly and Tuesday in the saved schedule.
                    Field<UltraCombo>(dialog, "ultCmbFrequency").Rows[2].Selected = true;
                    Field<UltraCombo>(dialog, "ultCmbDayOfWeek").Rows[2].Selected = true;
                    // A schedule file that cannot be written is reported, and the dialog stays open.
                    string blocked = Path.Combine(folder, "config", "WAR.xml");
                    // A directory at the file's path makes writing the schedules fail.
                    Directory.CreateDirectory(blocked);
                    AnswerMessageBox(messages);
                    Click(dialog, "Save");
                    Assert.StartsWith("Error occured while saving the schedule.", messages.Last());
                    Assert.True(dialog.Visible);
                    Directory.Delete(blocked);
                    // With the path free again the save succeeds and the dialog closes.
                    Click(dialog, "Save");
                    Assert.False(dialog.Visible);
                });
                File.Delete(Path.Combine(folder, "config", "Apply.cfg"));
                Click(form, "Schedule");
                // Seven messages: one for no assessment, five refusals and one write error.
                Assert.Equal(7, messages.Count);

                TELLENORSchedule saved = ReadSchedules(folder).Last();
                // The test expects ID 9 while IDs 8 and 3 exist.
                Assert.Equal(9, saved.SchID);
                Assert.Equal("Nightly sum", saved.SchDesc);
                Assert.Equal(BLEnumFrequency.Weekly, saved.Frequency);
                Assert.Equal(BLEnumDayofWeek.Tuesday, saved.DayOfWeek);
                Assert.Equal(new[] { "127.0.0.1", "514", "UDP" }, new[] { saved.ServerIP, saved.ServerPort, saved.OutputType });
                Assert.Equal(new[] { "Plain", "GetSum" }, saved.Pwrshellscripts.Cast<TELLENORPowerShellScript>().Select(p => p.PSCName));
                ArrayList values = ((TELLENORPowerShellScript)saved.Pwrshellscripts[1]).PSParameters;
                // The second parameter, never edited, keeps "false".
                Assert.Equal(new[] { "12", "false" }, values.Cast<TELLENORParameter>().Select(p => Convert.ToString(p.Value)));
                Assert.True(File.Exists(Path.Combine(folder, "config", "Apply.cfg")));
                // The grid follows through a reload, so the row may appear only after some
                // pumping.
                Pump(() => GridColumn(form, 1).Contains("Nightly sum"), "the new schedule in the grid");
            });
        }

        [Fact]
        public void C5_ClickingAScheduleShowsItsDetails()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                Control details = Field<Control>(form, "pnlDetails");
                // The details panel starts hidden; ViewDetails toggles it.
                Assert.False(details.Visible);
                Click(form, "ViewDetails");
                Assert.True(details.Visible);

                Select(form, 3);
                // The click handler reads the grid's current selection, set just above.
                Handler(form, "grdSchedules_Click", Grid(form), EventArgs.Empty);
                Assert.Contains("IP       : 127.0.0.1", Text(form, "txtSyslogDetails1"));
                Assert.Contains("Port    : 514", Text(form, "txtSyslogDetails1"));
                Assert.Contains("GetSum" + Environment.NewLine + Environment.NewLine + "Adds a number to the input.", Text(form, "txtScriptDetails"));
                Assert.Contains("Plain" + Environment.NewLine + Environment.NewLine + "No Details available", Text(form, "txtScriptDetails"));
                Assert.Contains("Parameter : Number to add" + Environment.NewLine + "Value  : 7", Text(form, "txtParameters"));

                Select(form, 8);
                Handler(form, "grdSchedules_Click", Grid(form), EventArgs.Empty);
                // Schedule 8 has no server, so default output settings are shown, and with no
                // parameters the parameter box is empty.
                Assert.EndsWith(" settings (Default)", Text(form, "txtSyslogDetails1"));
                Assert.Equal("", Text(form, "txtParameters"));
                Click(form, "ViewDetails");
                Assert.False(details.Visible);
            });
        }

        [Fact]
        public void C6_RunNowCopiesTheSelectedScheduleAsASingleRunInTenSeconds()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                Select(form, 3);
                DateTime clicked = DateTime.Now;
                Click(form, "RunNow");
                List<TELLENORSchedule> schedules = ReadSchedules(folder);
                // The copy is appended with ID 9 while the original schedule 3 stays.
                Assert.Equal(new[] { 8, 3, 9 }, schedules.Select(s => s.SchID));
                TELLENORSchedule copy = schedules[2];
                Assert.Equal(BLEnumFrequency.Single, copy.Frequency);
                Assert.Equal("Disk report", copy.SchDesc);
                // The bounds allow two seconds before and one second after a ten-second delay from
                // the click.
                Assert.InRange(copy.ScheduleTime, clicked.AddSeconds(8), DateTime.Now.AddSeconds(11));
                Assert.Equal("127.0.0.1", copy.ServerIP);
                // The copy keeps the parameter value "7" set in Schedule.
                Assert.Equal("7", Convert.ToString(((TELLENORParameter)((TELLENORPowerShellScript)copy.Pwrshellscripts[0]).PSParameters[0]).Value));
                Assert.True(File.Exists(Path.Combine(folder, "config", "Apply.cfg")));
                Assert.Equal("Successfully applied the changes.", Text(form, "ultStatusBar"));
            });
        }

        [Fact]
        public void C7_DeleteRemovesTheSelectedSchedules()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                Select(form, 8);
                Click(form, "Delete");
                // Only schedule 8 was selected, so schedule 3 remains.
                Assert.Equal(new[] { 3 }, ReadSchedules(folder).Select(s => s.SchID));
            });
        }

        [Fact]
        public void C8_ApplyCreatesApplyCfgAndSaysSo()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                // Apply is a tool of the manager that the designer places on no ribbon group or
                // menu; its ToolClick is raised as the manager raises it.
                UltraToolbarsManager toolbars = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1");
                // ButtonTool with key "Apply" stands for the tool the handler is told was clicked.
                Handler(form, "ultraToolbarsManager1_ToolClick", toolbars, new ToolClickEventArgs(new ButtonTool("Apply")));
                Assert.True(File.Exists(Path.Combine(folder, "config", "Apply.cfg")));
                Assert.Equal("Successfully applied the changes.", Text(form, "ultStatusBar"));
            });
        }

        [Fact]
        public void C9_ConnectLoadsTheOtherFoldersSchedulesAndWatchesThem()
        {
            MakeFolder();
            string other = TestData.NewFolder();
            Directory.CreateDirectory(Path.Combine(other, "config"));
            // The other folder holds a single schedule, so the grid shows exactly one row after
            // Connect.
            WriteSchedules(other, Schedule(21, "Elsewhere", "", "Plain"));
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                WhenOpen("frmConnect", dialog =>
                {
                    dialog.Controls.Find("txtFolder", false).Single().Text = other;
                    dialog.Controls.Find("btnOK", false).OfType<Button>().Single().PerformClick();
                });
                Click(form, "Connect");
                Assert.Equal(other + Path.DirectorySeparatorChar, Text(form, "txtSMFPath"));
                Pump(() => GridColumn(form, 1).SequenceEqual(new[] { "Elsewhere" }) && Idle(form), "the other folder's schedules");

                PastWatcherPause();
                // A second schedule written into the other folder is picked up by the watcher,
                // which now watches that folder.
                WriteSchedules(other, Schedule(21, "Elsewhere", "", "Plain"), Schedule(22, "Also elsewhere", "", "Plain"));
                Pump(() => Grid(form).Rows.Count == 2, "the reload from the other folder");
            });
        }

        [Fact]
        public void C10_RefreshReloadsAndAChangeToWarCfgReloadsByItself()
        {
            MakeFolder();
            OnUIThread(() =>
            {
                frmConfigure form = Open(2);
                PastWatcherPause();
                List<TELLENORSchedule> schedules = ReadSchedules(folder);
                // The grid's status column follows this change without any click.
                schedules[0].Status = BLEnumStatus.Processed;
                schedules[0].LastExecutionDateTime = DateTime.Now;
                WriteSchedules(folder, schedules.ToArray());
                Pump(() => GridColumn(form, 4)[0] == "Processed" && Idle(form), "the grid to follow WAR.cfg");

                // A second change at once falls in the watcher's pause; Refresh reads it.
                schedules.Add(Schedule(30, "Added", "", "Plain"));
                WriteSchedules(folder, schedules.ToArray());
                // Refresh reads the file at once, so the added schedule 30 appears without
                // pumping.
                Click(form, "Refresh");
                Assert.Equal(new[] { "8", "3", "30" }, GridColumn(form, 0));

                // A reload from the watcher's thread and a Refresh at once show each row once.
                Thread watcher = new Thread(() => Handler(form, "FileCreated", null, null));
                watcher.Start();
                // Gives the background reload a head start so that it overlaps the Refresh.
                Thread.Sleep(20);
                Click(form, "Refresh");
                watcher.Join();
                Assert.Equal(new[] { "8", "3", "30" }, GridColumn(form, 0));
            });
        }

        [Fact]
        public void C11_TheProgramStartsOnItsWorkingFolderAndExitEndsIt()
        {
            MakeFolder();
            string previousFolder = Environment.CurrentDirectory;
            // The program finds its config folder under the working folder, so the working folder
            // is switched for this test.
            Environment.CurrentDirectory = folder;
            try
            {
                OnUIThread(() =>
                {
                    // Set up before Main runs, since Main's message loop is where the timer fires.
                    WhenOpen("frmConfigure", form =>
                    {
                        Pump(() => Grid((frmConfigure)form).Rows.Count == 2, "the schedules of config/ under the working folder");
                        Button menu = form.Controls.Find("ApplicationMenu", true).OfType<Button>().Single();
                        // Exit is reached through the context menu of the ApplicationMenu button.
                        menu.ContextMenuStrip.Items["Exit"].PerformClick();
                    });
                    // Main returns only after the program's message loop ends, which the Exit
                    // click above brings about.
                    typeof(frmConfigure).Assembly.EntryPoint.Invoke(null, null);
                    // Errors from the callback run inside Main surface here.
                    Rethrow();
                    Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
                });
            }
            finally
            {
                // Restored even on failure, so later tests use the original working folder.
                Environment.CurrentDirectory = previousFolder;
            }
        }
    }
}
