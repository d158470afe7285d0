/*
 * Drives a real Form1 end to end through the FormTest helpers: each test starts a window, feeds it
 * event records as XML files or a prepared log, clicks menu items, and checks the list rows, the
 * log file, the INI file and the registry Run value. A modal window blocks PerformClick, so a test
 * arms Answer or SaveAs before the click that opens one. Records arrive off the UI thread, so
 * those tests poll with WaitFor.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Exclusion_Monitor;
using Microsoft.Win32;
using Xunit;

namespace ExclusionMonitor.Tests
{
    public class Form1Tests : FormTest
    {
        /// <summary>
        /// A saved log line holds ten pipe-separated fields: type, time, computer, user SID, old
        /// value, new value, process ID, thread ID, process file location and provider name; this
        /// one has an empty old value.
        /// </summary>
        private const string SavedRow1 = "Exclusion Added |2026-01-01T00:00:00Z|PC1|S-1-5-18||C:\\Tools|100|7|C:\\a.exe|Defender";
        /// <summary>
        /// Same layout, but with the old value set and the new value empty, which the details and
        /// export tests read back.
        /// </summary>
        private const string SavedRow2 = "Exclusion Removed|2026-01-02T00:00:00Z|PC2|S-1-5-19|C:\\Old||200|8|C:\\b.exe|Defender";

        [Fact]
        public void Start_CreatesIniWithDefaults_AndShowsLangTexts()
        {
            Form1 form = Start();

            Assert.True(form.Visible);
            // Defaults are written in this key order, with the log placed under
            // Application.StartupPath.
            Assert.Equal(new[] { "LogFileLocation=" + Application.StartupPath + @"\ExclusionsLog.txt", "SaveToFile=True", "AutoStart=False", "HiddenStart=False", "ChangeAlert=True", "HideOnClose=True" }, File.ReadAllLines(IniPath));
            Assert.Equal(Lang("File"), Menu(form, "fileToolStripMenuItem").Text);
            Assert.Equal(Lang("Start_with_Windows"), Menu(form, "startWithWindowsToolStripMenuItem").Text);
            Assert.Equal(Lang("Set_Log_File_Location_Title"), Field<SaveFileDialog>(form, "saveFileDialog2").Title);
            // Column headers come from Lang keys, in list order.
            Assert.Equal(new[] { "Type", "Time", "Computer", "User_SID", "Old_Value", "New_Value" }.Select(Lang), List(form).Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.True(Menu(form, "saveToFileToolStripMenuItem").Checked);
            Assert.True(Menu(form, "hideOnCloseToolStripMenuItem").Checked);
            Assert.False(Menu(form, "startHiddenToolStripMenuItem").Checked);
        }

        [Fact]
        public void Start_MissingIniKeyFallsBack_AndSavedRowsLoadWithoutBlankLines()
        {
            string log = TempFile();
            // The blank middle line must not become a row, so two items are expected.
            File.WriteAllLines(log, new[] { SavedRow1, "", SavedRow2 });
            // ChangeAlert is left out of this INI, and the checks below show it falls back to
            // checked.
            File.WriteAllLines(IniPath, new[] { "LogFileLocation=" + log, "SaveToFile=False", "HideOnClose=False" });

            Form1 form = Start();

            Assert.False(Menu(form, "saveToFileToolStripMenuItem").Checked);
            Assert.False(Menu(form, "hideOnCloseToolStripMenuItem").Checked);
            Assert.True(Menu(form, "alertOnChangeToolStripMenuItem").Checked);
            Assert.Equal(2, List(form).Items.Count);
            Assert.All(List(form).Items.Cast<ListViewItem>(), item => Assert.Equal(10, item.SubItems.Count));
            // Index 4 is the old value, set only in the second row, so fields keep their positions
            // even when some are empty.
            Assert.Equal("C:\\Old", List(form).Items[1].SubItems[4].Text);
        }

        [Fact]
        public void About_ShowsForm2Texts_AndOkClosesIt()
        {
            Form1 form = Start();
            Form about = null;
            string[] texts = null;
            // Armed before the click, because the About window is modal and PerformClick returns
            // only after OK closes it.
            Answer(dialog =>
            {
                about = dialog;
                texts = dialog.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                Click(dialog, Lang("OK_Button"));
            });

            Menu(form, "aboutToolStripMenuItem").PerformClick();

            Assert.IsType<Form2>(about);
            Assert.Equal(Lang("About_Exclusion_Monitor"), about.Text);
            // Compared sorted, because the designer adds the labels to Controls in reverse order.
            Assert.Equal(new[] { Lang("Description"), Lang("Coder"), Lang("Copyright_Message") }.OrderBy(t => t), texts.OrderBy(t => t));
            // OK carries DialogResult.OK, so clicking it closes the dialog.
            Assert.False(about.Visible);
        }

        [Fact]
        public void Watch_Event5007BecomesRowLogLineAndAlert_ByItsValues()
        {
            Form1 form = Start();

            // An empty old value with a new one makes an added exclusion; as the test's first
            // record, its time has seconds digit 0.
            WriteRecord(5007, "", @"C:\Tools");
            WaitFor(() => List(form).Items.Count == 1 && File.Exists(LogPath));

            ListViewItem row = List(form).Items[0];
            // The first eight fields come straight from the record: "4" is WriteRecord's default
            // process ID and "77" its fixed thread ID.
            Assert.Equal(new[] { Lang("Exclusion_Added"), "2026-12-13T10:15:00.000Z", "TEST-PC", "S-1-5-18", "", @"C:\Tools", "4", "77" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(8).Select(s => s.Text));
            // The log line is every subitem joined with "|", the same layout as the saved rows.
            Assert.Equal(string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)), File.ReadAllLines(LogPath).Single());
            // ChangeAlert is on by default, so a separate warning window opens naming the event
            // type.
            Form alert = Application.OpenForms.Cast<Form>().Single(f => f != form && f.Text == Lang("Exclusion_Monitor_Warning"));
            Assert.Contains(alert.Controls.OfType<Label>(), l => l.Text == Lang("Event_Type:_") + Lang("Exclusion_Added"));

            // Event 4000 is ignored, so four writes give three rows; a value set to empty counts
            // as removed, and both values set counts as modified.
            WriteRecord(4000, "", @"C:\Other");
            WriteRecord(5007, @"C:\Tools", "");
            WriteRecord(5007, "1", "0");
            WaitFor(() => List(form).Items.Count == 3);
            Assert.Equal(Lang("Exclusion_Removed"), List(form).Items[1].Text);
            Assert.Equal(Lang("Setting_Modified"), List(form).Items[2].Text);
            Assert.Equal(3, File.ReadAllLines(LogPath).Length);
        }

        [Fact]
        public void Watch_RowHoldsProcessFileLocation_OrEmptyWhenProcessIsGone()
        {
            Form1 form = Start();
            // This process has exited before its ID is used, so the lookup for that ID is expected
            // to find nothing.
            Process gone = Process.Start("/usr/bin/true");
            gone.WaitForExit();
            using (Process running = Process.Start("/usr/bin/sleep", "30"))
            {
                // The record names the still-running sleep process, whose executable path lands in
                // field 8.
                WriteRecord(5007, "", "C:\\A", running.Id);
                WaitFor(() => List(form).Items.Count == 1 && File.Exists(LogPath));
                // Killed only after the row exists, since the path is looked up when the record
                // arrives.
                running.Kill();
            }
            WriteRecord(5007, "", "C:\\B", gone.Id);
            WaitFor(() => List(form).Items.Count == 2);

            Assert.Equal("/usr/bin/sleep", List(form).Items[0].SubItems[8].Text);
            // A missing process gives an empty field rather than a failure.
            Assert.Equal("", List(form).Items[1].SubItems[8].Text);
            Assert.Contains("|/usr/bin/sleep|", File.ReadAllLines(LogPath)[0]);
        }

        [Fact]
        public void Watch_WithSaveToFileOffWritesNoLog()
        {
            Form1 form = Start();
            // Save to file starts checked, so one click turns it off.
            Menu(form, "saveToFileToolStripMenuItem").PerformClick();

            WriteRecord(5007, "", "C:\\Tools");
            WaitFor(() => List(form).Items.Count == 1);

            // The row still appears; only the log file is skipped.
            Assert.False(File.Exists(LogPath));
        }

        [Fact]
        public void ShowDetails_FromFileMenuAndContextMenu_ShowsEachField()
        {
            // Written before Start so the form loads it as its only row.
            File.WriteAllLines(LogPath, new[] { SavedRow2 });
            Form1 form = Start();
            List(form).Items[0].Selected = true;

            // Both menu items must open the same details window with identical text.
            foreach (string menu in new[] { "showDetailsToolStripMenuItem", "showToolStripMenuItem" })
            {
                string text = null;
                Answer(dialog =>
                {
                    text = dialog.Controls.OfType<RichTextBox>().Single().Text;
                    dialog.Close();
                });
                Menu(form, menu).PerformClick();

                // Nine lines joined by newlines; the process file location is not shown, and New
                // Value is empty because the second saved row has none.
                Assert.Equal("Action Type: Exclusion Removed\nProvider Name: Defender\nCreation Time: 2026-01-02T00:00:00Z\nComputer Name: PC2\nUser SID: S-1-5-19\nProcess ID: 200\nThread ID: 8\nOld Value: C:\\Old\nNew Value: ", text);
            }
        }

        [Fact]
        public void ExportSelectedItems_AppendsOnlySelectedRows()
        {
            File.WriteAllLines(LogPath, new[] { SavedRow1, SavedRow2 });
            string export = TempFile();
            // This content must survive: the export appends even though SaveAs accepts the
            // overwrite prompt.
            File.WriteAllText(export, "kept\n");
            Form1 form = Start();
            List(form).Items[1].Selected = true;

            SaveAs(export);
            Menu(form, "exportSelectedItemsToolStripMenuItem1").PerformClick();

            string text = File.ReadAllText(export);
            // Each selected entry is preceded by a line of equals signs.
            Assert.StartsWith("kept\n===================\nAction Type: Exclusion Removed\n", text);
            Assert.DoesNotContain("PC1", text);
        }

        [Fact]
        public void ExportAllItems_PutsEachEntryOnLinesOfItsOwn()
        {
            File.WriteAllLines(LogPath, new[] { SavedRow1, SavedRow2 });
            string export = TempFile();
            Form1 form = Start();

            SaveAs(export);
            Menu(form, "exportAllItemsToolStripMenuItem").PerformClick();

            string[] lines = File.ReadAllLines(export);
            // Two entries of nine lines each with no separator: 2 × 9 = 18, so the second entry
            // starts at index 9, right after the first one's New Value line.
            Assert.Equal(18, lines.Length);
            Assert.Equal("New Value: C:\\Tools", lines[8]);
            Assert.Equal("Action Type: Exclusion Removed", lines[9]);
        }

        [Fact]
        public void ResetList_AfterNoKeepsAll_AfterYesClearsListAndDeletesLog()
        {
            File.WriteAllLines(LogPath, new[] { SavedRow1 });
            Form1 form = Start();

            // No leaves both the row and the log file in place.
            Answer(dialog => Click(dialog, "No"));
            Menu(form, "resetListToolStripMenuItem").PerformClick();
            Assert.Single(List(form).Items);
            Assert.True(File.Exists(LogPath));

            Answer(dialog => Click(dialog, "Yes"));
            Menu(form, "resetListToolStripMenuItem").PerformClick();
            Assert.Empty(List(form).Items);
            Assert.False(File.Exists(LogPath));
        }

        [Fact]
        public void Options_AreSavedAtOnce_AndReadBackAtNextStart()
        {
            Form1 form = Start();
            // Each click toggles one option and rewrites the INI file at once.
            foreach (string menu in new[] { "saveToFileToolStripMenuItem", "startHiddenToolStripMenuItem", "alertOnChangeToolStripMenuItem", "hideOnCloseToolStripMenuItem" })
            {
                Menu(form, menu).PerformClick();
            }
            // Skip(1) drops the LogFileLocation line; AutoStart is untouched, so it stays False.
            Assert.Equal(new[] { "SaveToFile=False", "AutoStart=False", "HiddenStart=True", "ChangeAlert=False", "HideOnClose=False" }, File.ReadAllLines(IniPath).Skip(1));
            form.Dispose();

            Form1 next = Start();
            // HiddenStart=True makes the new window hide itself after being shown, so wait for
            // that.
            WaitFor(() => !next.Visible);
            Assert.False(Menu(next, "saveToFileToolStripMenuItem").Checked);
            Assert.True(Menu(next, "startHiddenToolStripMenuItem").Checked);
            Assert.False(Menu(next, "alertOnChangeToolStripMenuItem").Checked);
            Assert.False(Menu(next, "hideOnCloseToolStripMenuItem").Checked);
        }

        [Fact]
        public void HideOnClose_HidesTheWindow_AndTrayShowBringsItBack()
        {
            Form1 form = Start();

            // HideOnClose is on by default, so closing only hides the window.
            form.Close();
            WaitFor(() => !form.Visible);
            Assert.False(form.IsDisposed);

            // The tray menu's Show item brings the window back.
            Menu(form, "showToolStripMenuItem1").PerformClick();
            Assert.True(form.Visible);

            // OnFormClosing is protected, so it is called by reflection; a shutdown close must not
            // be cancelled even with HideOnClose on.
            var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            typeof(Form1).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { shutdown });
            Assert.False(shutdown.Cancel);
        }

        [Fact]
        public void StartWithWindows_WritesAndDeletesRunValue_AndNextStartFollowsRegistry()
        {
            Form1 form = Start();
            // Turning it on writes the executable path under the user's Run key and AutoStart=True
            // to the INI.
            Menu(form, "startWithWindowsToolStripMenuItem").PerformClick();
            Assert.Equal(Application.ExecutablePath, RunValue());
            Assert.Contains("AutoStart=True", File.ReadAllLines(IniPath));
            // A fresh form takes its check state from the registry value.
            Assert.True(Menu(Start(), "startWithWindowsToolStripMenuItem").Checked);

            // A second click on the first form deletes the value again.
            Menu(form, "startWithWindowsToolStripMenuItem").PerformClick();
            Assert.Null(RunValue());
            Assert.False(Menu(Start(), "startWithWindowsToolStripMenuItem").Checked);
        }

        [Fact]
        public void SetLogFileLocation_SavesPath_AndReloadsListFromThatFile()
        {
            File.WriteAllLines(LogPath, new[] { SavedRow1 });
            string chosen = TempFile();
            File.WriteAllLines(chosen, new[] { SavedRow1, SavedRow2 });
            Form1 form = Start();

            // Choosing a file saves it as the first INI line and reloads the list from it, so two
            // rows replace the one.
            SaveAs(chosen);
            Menu(form, "setLogFileLocationToolStripMenuItem").PerformClick();
            Assert.Equal("LogFileLocation=" + chosen, File.ReadAllLines(IniPath)[0]);
            Assert.Equal(2, List(form).Items.Count);

            // A path that does not exist yet reloads as an empty list, and no overwrite prompt
            // appears for it.
            SaveAs(TempFile());
            Menu(form, "setLogFileLocationToolStripMenuItem").PerformClick();
            Assert.Empty(List(form).Items);
        }

        /// <summary>
        /// Reads the Run value the app writes; GetValue gives null when the name is absent, which
        /// the checks for the off state rely on.
        /// </summary>
        private static object RunValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\RUN"))
            {
                return key.GetValue("Exclusion Monitor");
            }
        }
    }
}
