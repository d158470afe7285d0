/*
 * Watches the Windows Defender operational event log for event ID 5007 records. Each record
 * becomes a row in the list view, and can also raise a pop-up warning and be saved to a
 * pipe-delimited text file. Settings live in a key=value file next to the executable. Form1_Load
 * reads them through LoadConfig before LoadLogFile, since the log path comes from that file, and
 * every option toggle writes all six settings back through SaveConfig. Watcher_EventRecordWritten
 * runs off the UI thread, parses the record's XML and hands the fields to AddItemToList, which
 * uses Invoke before touching the list. Each row holds ten texts: type, time, computer, SID, old
 * value, new value, process ID, thread ID, process path and provider; only the first six have
 * columns, and the details and export handlers read them back by fixed indexes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Linq;

namespace Exclusion_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Path of the pipe-delimited log that AddItemToList rewrites and LoadLogFile reads; it is
        /// set from the config file and changed through the log location dialog.
        /// </summary>
        private string logFileLocation;
        
        /// <summary>
        /// Config file beside the executable; LoadConfig creates it with defaults when absent, and
        /// SaveConfig overwrites it whole.
        /// </summary>
        private string configPath = Application.StartupPath + @"\ExclusionMonitor.ini";
        /// <summary>
        /// These flags mirror the config keys SaveToFile, AutoStart, HiddenStart, ChangeAlert and
        /// HideOnClose; each menu toggle sets one and calls SaveConfig at once.
        /// </summary>
        private bool saveToFile;
        private bool autoStart;
        private bool hiddenStart;
        private bool changeAlert;
        private bool hideOnClose;

        public Form1()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized Lang texts replace the designer's
            // fixed captions, column titles, dialog titles and filters.
            ApplyLanguage();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // LoadConfig must run first, because LoadLogFile reads from logFileLocation and only
            // LoadConfig sets it.
            LoadConfig();
            LoadLogFile();


            if (hiddenStart == true)
            {
                startHiddenToolStripMenuItem.Checked = true;
                // HideWindow defers the Hide call; a direct Hide inside Load would be undone when
                // the form is shown after Load returns.
                HideWindow();
            }

            // Setting Checked in code does not raise Click, so syncing the menu checks from the
            // loaded flags triggers no SaveConfig.
            if (saveToFile == true)
            {
                saveToFileToolStripMenuItem.Checked = true;
            }

            if (changeAlert == true)
            {
                alertOnChangeToolStripMenuItem.Checked = true;
            }

            if (hideOnClose == true)
            {
                hideOnCloseToolStripMenuItem.Checked = true;
            }

            // The XPath filter passes only records with event ID 5007 from this channel; the
            // handler checks the ID again.
            string query = "*[System[(EventID=5007)]]";
            EventLogQuery eventLogQuery = new EventLogQuery("Microsoft-Windows-Windows Defender/Operational", PathType.LogName, query);

            // Once enabled, the watcher delivers newly written records to
            // Watcher_EventRecordWritten on a background thread; records already in the log are
            // not replayed.
            EventLogWatcher watcher = new EventLogWatcher(eventLogQuery);
            watcher.EventRecordWritten += Watcher_EventRecordWritten;
            watcher.Enabled = true;




            // The Start with Windows check comes from whether a value named Exclusion Monitor
            // exists under the current user's Run key, not from the AutoStart config flag;
            // CreateSubKey opens the key writable and creates it if missing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\RUN", true))
            {
                try
                {
                    if (key.GetValue("Exclusion Monitor") == null)
                    {
                        startWithWindowsToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        startWithWindowsToolStripMenuItem.Checked = true;
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                key.Close();
            }
        }
        /// <summary>
        /// Resolves a process ID to its executable path. The process that wrote the event may have
        /// exited, or its main module may be unreadable from here; any such exception yields an
        /// empty string.
        /// </summary>
        private string GetProcessLocation(int pid)
        {
            try
            {
                return Process.GetProcessById(pid).MainModule.FileName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Classifies the change by which side is empty, then builds a ten-text row and adds it on
        /// the UI thread. When saveToFile is set, it also rewrites the whole log file from the
        /// list. Example: old "" with new "X" gives Exclusion_Added, "X" with "" gives
        /// Exclusion_Removed, and two non-empty values give Setting_Modified. A null value is not
        /// equal to "" and so falls through to the later branches.
        /// </summary>
        private void AddItemToList(string computerName, string sId, string creationTime, string oldValue, string newValue, string processId, string threadId, string processFileLocation, string providerName)
        {
            string type;

            if (oldValue == "")
            {
                type = Lang.Exclusion_Added;
            }
            else if (newValue == "")
            {
                type = Lang.Exclusion_Removed;
            }
            else
            {
                type = Lang.Setting_Modified;
            }

            // This subitem order fixes the indexes 1 to 9 used by the details and export handlers,
            // and also the field order of each log line.
            var item = new ListViewItem(type);
            item.SubItems.Add(creationTime);
            item.SubItems.Add(computerName);
            item.SubItems.Add(sId);
            item.SubItems.Add(oldValue);
            item.SubItems.Add(newValue);
            item.SubItems.Add(processId);
            item.SubItems.Add(threadId);
            item.SubItems.Add(processFileLocation);
            item.SubItems.Add(providerName);
            // Invoke blocks the watcher thread until the UI thread has added the row. Rows added
            // here get a light green background, while rows reloaded by LoadLogFile keep the
            // default.
            this.Invoke((Action)(() =>
            {
                listView1.Items.Add(item);

                item.BackColor = Color.FromArgb(198, 239, 206);
            }));

            if (saveToFile == true)
            {
                // The list must be read on the UI thread, so the file write also runs inside
                // Invoke. WriteAllLines replaces the file, which still keeps earlier rows because
                // LoadLogFile put them into the list at start.
                this.Invoke((Action)(() =>
                {
                    // Prepare data to be written
                    List<string> data = new List<string>();

                    // Iterate through the ListView items
                    foreach (ListViewItem listItem in listView1.Items)
                    {
                        List<string> itemSubItems = new List<string>();

                        foreach (ListViewItem.ListViewSubItem subItem in listItem.SubItems)
                        {
                            itemSubItems.Add(subItem.Text);
                        }

                        // Example: a row with texts A, B and C becomes the line A|B|C, which
                        // LoadLogFile splits back into the same row.
                        string itemLine = string.Join("|", itemSubItems);
                        data.Add(itemLine);
                    }

                    // Write the data to a text file
                    try
                    {
                        File.WriteAllLines(logFileLocation, data);
                    }
                    catch (Exception ex)
                    {
                        // A failed write is only reported; the row stays in the list.
                        MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }));
            }
        }
        /// <summary>
        /// Shows one row's fields in a read-only text box inside a modal window centred on the
        /// parent. ShowDialog blocks until the window is closed, after which the form is disposed.
        /// </summary>
        private void DrawDetailsForm(string computerName, string sId, string creationTime, string oldValue, string newValue, string processId, string threadId, string processFileLocation, string providerName, string type)
        {
            Form form = new Form();
            RichTextBox textBox = new RichTextBox();
            textBox.Multiline = true;
            textBox.Visible = true;
            textBox.WordWrap = true;
            textBox.ReadOnly = true;
            textBox.Text = "Action Type: " + type + "\nProvider Name: " + providerName + "\nCreation Time: " + creationTime + "\nComputer Name: " + computerName + "\nUser SID: " + sId + "\nProcess ID: " + processId + "\nThread ID: " + threadId + "\nOld Value: " + oldValue + "\nNew Value: " + newValue;
            textBox.Dock = DockStyle.Fill;
            form.Size = new Size(420, 300);
            form.Text = Lang.Item_Details;
            form.Controls.Add(textBox);
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Opens one details window per selected row, one after another, since each DrawDetailsForm
        /// call blocks until closed. Every row must carry at least ten texts, as AddItemToList
        /// builds them, or the SubItems indexing throws.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;

            // Get the selected item's details
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                string creationTime = item.SubItems[1].Text;
                string computerName = item.SubItems[2].Text;
                string sId = item.SubItems[3].Text;
                string oldValue = item.SubItems[4].Text;
                string newValue = item.SubItems[5].Text;
                string processId = item.SubItems[6].Text;
                string threadId = item.SubItems[7].Text;
                string processFileLocation = item.SubItems[8].Text;
                string providerName = item.SubItems[9].Text;

                string type = item.Text;

                DrawDetailsForm(computerName, sId, creationTime, oldValue, newValue, processId, threadId, processFileLocation, providerName, type);
            }
        }

        /// <summary>
        /// Appends each selected row to the chosen file as a block framed by lines of equals signs.
        /// AppendAllText keeps whatever the file already holds. A write error is reported per row,
        /// and the loop goes on with the next row.
        /// </summary>
        private void exportSelectedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;

            // Get the selected item's details   
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    string creationTime = item.SubItems[1].Text;
                    string computerName = item.SubItems[2].Text;
                    string sId = item.SubItems[3].Text;
                    string oldValue = item.SubItems[4].Text;
                    string newValue = item.SubItems[5].Text;
                    string processId = item.SubItems[6].Text;
                    string threadId = item.SubItems[7].Text;
                    string providerName = item.SubItems[9].Text;

                    string type = item.Text;

                    string details = "===================\nAction Type: " + type + "\nProvider Name: " + providerName + "\nCreation Time: " + creationTime + "\nComputer Name: " + computerName + "\nUser SID: " + sId + "\nProcess ID: " + processId + "\nThread ID: " + threadId + "\nOld Value: " + oldValue + "\nNew Value: " + newValue + "\n===================\n";

                    try
                    {
                        File.AppendAllText(saveFileDialog1.FileName, details);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the selected-items export but over every row and without the framing lines,
        /// so the blocks follow each other directly.
        /// </summary>
        private void exportAllItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0) return;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    string creationTime = item.SubItems[1].Text;
                    string computerName = item.SubItems[2].Text;
                    string sId = item.SubItems[3].Text;
                    string oldValue = item.SubItems[4].Text;
                    string newValue = item.SubItems[5].Text;
                    string processId = item.SubItems[6].Text;
                    string threadId = item.SubItems[7].Text;
                    string providerName = item.SubItems[9].Text;

                    string type = item.Text;

                    string details = "Action Type: " + type + "\nProvider Name: " + providerName + "\nCreation Time: " + creationTime + "\nComputer Name: " + computerName + "\nUser SID: " + sId + "\nProcess ID: " + processId + "\nThread ID: " + threadId + "\nOld Value: " + oldValue + "\nNew Value: " + newValue + "\n";
                    try
                    {
                        File.AppendAllText(saveFileDialog1.FileName, details);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked before Click runs, so Checked is the new state.
        /// Enabling writes the executable path under the Run value name; disabling removes it, and
        /// DeleteValue with false does not throw when the value is absent. The AutoStart flag and
        /// config change only after the registry call succeeds.
        /// </summary>
        private void startWithWindowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (startWithWindowsToolStripMenuItem.Checked == true)
            {
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\RUN", true))
                    {
                        key.SetValue("Exclusion Monitor", Application.ExecutablePath);
                        key.Close();
                    }

                    autoStart = true;
                    SaveConfig();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            else
            {
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\RUN", true))
                    {
                        key.DeleteValue("Exclusion Monitor", false);
                        key.Close();
                    }

                    autoStart = false;
                    SaveConfig();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then clears the rows and deletes
        /// the log file; a later save with saveToFile set starts a fresh file.
        /// </summary>
        private void resetListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Lang.Are_you_sure_you_want_to_delete_all_logs, "Exclusion Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    listView1.Items.Clear();
                    File.Delete(logFileLocation);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The relative file name resolves against the current working directory and opens through
        /// the shell's associated viewer; failure shows the error text.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("ExclusionMonitorHelp.chm");
            }
            catch (Exception ex)
            {
                MessageBox.Show(Lang.Unable_to_open_ExclusionMonitorHelp_chm__Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a fixed web address in the default browser through shell execution.
        /// </summary>
        private void visitWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        private void contactToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/contact");
        }
        /// <summary>
        /// BeginInvoke posts Hide to the message queue and returns at once, so the hide happens
        /// after the current handler, such as Load or FormClosing, has finished.
        /// </summary>
        private void HideWindow()
        {
            this.BeginInvoke((Action)(() =>
            {
                this.Hide();
            }));
        }
        /// <summary>
        /// When hideOnClose is set, closing by the user only hides the window; logoff, shutdown
        /// and other close reasons still close it. The exit menu items end the process with
        /// Environment.Exit, so they quit regardless of this setting.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Hide instead of closing when enabled and the user closes the window
            if (hideOnClose == true && e.CloseReason == CloseReason.UserClosing)
            {
                // Hide the window through HideWindow
                HideWindow();

                // Cancel the form closing action
                e.Cancel = true;
            }

            // The base call raises the FormClosing event with e.Cancel already set, so subscribers
            // see the cancellation.
            base.OnFormClosing(e);
        }
        /// <summary>
        /// Fills the six settings from the config file, first writing a default file if none
        /// exists. If writing that default file fails, the method returns after the message and
        /// every field keeps its initial value: false for the flags and null for the log path.
        /// </summary>
        private void LoadConfig()
        {
            // If file doesn't exist, create it with default values
            if (!File.Exists(configPath))
            {
                try
                {
                    File.AppendAllText(configPath, "LogFileLocation=" + Application.StartupPath + @"\ExclusionsLog.txt" + Environment.NewLine);
                    File.AppendAllText(configPath, "SaveToFile=" + "True" + Environment.NewLine);
                    File.AppendAllText(configPath, "AutoStart=" + "False" + Environment.NewLine);
                    File.AppendAllText(configPath, "HiddenStart=" + "False" + Environment.NewLine);
                    File.AppendAllText(configPath, "ChangeAlert=" + "True" + Environment.NewLine);
                    File.AppendAllText(configPath, "HideOnClose=" + "True" + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Read data into dictionary (trimming both keys and values)
            var iniLines = File.ReadLines(configPath)
                .Where(line => !string.IsNullOrWhiteSpace(line) && line.Contains('='))
                .Select(line => line.Split(new[] { '=' }, 2))
                .ToDictionary(parts => parts[0].Trim(), parts => parts[1].Trim(), StringComparer.OrdinalIgnoreCase);

            // Populate the fields from the dictionary (with default fallback if key missing)
            logFileLocation = GetValue(iniLines, "LogFileLocation", Application.StartupPath + @"\ExclusionsLog.txt");
            // Only lines containing = are kept, split at the first = so a value may itself contain
            // =, trimmed, with keys matched case-insensitively; a key appearing twice makes
            // ToDictionary throw. bool.Parse accepts True or False in any case and throws on
            // anything else. Example: the line " saveToFile = false " gives key saveToFile and
            // value false.
            saveToFile = bool.Parse(GetValue(iniLines, "SaveToFile", "True"));
            autoStart = bool.Parse(GetValue(iniLines, "AutoStart", "False"));
            hiddenStart = bool.Parse(GetValue(iniLines, "HiddenStart", "False"));
            changeAlert = bool.Parse(GetValue(iniLines, "ChangeAlert", "True"));
            hideOnClose = bool.Parse(GetValue(iniLines, "HideOnClose", "True"));
        }

        /// <summary>
        /// Writes all six settings as key=value lines, replacing the file. Booleans print as True
        /// or False, which bool.Parse in LoadConfig reads back. Errors are shown and not rethrown.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                var sb = new StringBuilder();

                sb.AppendLine($"LogFileLocation={logFileLocation}");
                sb.AppendLine($"SaveToFile={saveToFile}");
                sb.AppendLine($"AutoStart={autoStart}");
                sb.AppendLine($"HiddenStart={hiddenStart}");
                sb.AppendLine($"ChangeAlert={changeAlert}");
                sb.AppendLine($"HideOnClose={hideOnClose}");

                File.WriteAllText(configPath, sb.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Lang.Error__ + ex.Message, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns the stored value, or defaultValue only when the key is absent; a present key
        /// with an empty value returns the empty string.
        /// </summary>
        private static string GetValue(
    Dictionary<string, string> dict,
    string key,
    string defaultValue
)
        {
            if (!dict.TryGetValue(key, out var value))
                return defaultValue;
            return value;
        }

        /// <summary>
        /// Only the path changes; the current rows are not copied. LoadLogFile then replaces the
        /// list with the chosen file's contents, or empties the list if that file does not exist
        /// yet.
        /// </summary>
        private void setLogFileLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                logFileLocation = saveFileDialog2.FileName;
                SaveConfig();
                LoadLogFile();
            }
        }

        /// <summary>
        /// Checked already holds the toggled state because of CheckOnClick; the flag follows it and
        /// is saved at once.
        /// </summary>
        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveToFileToolStripMenuItem.Checked == true)
            {
                saveToFile = true;
                SaveConfig();    
            }

            else
            {
                saveToFile = false;
                SaveConfig();
            }
        }

        /// <summary>
        /// hiddenStart is only read in Form1_Load, so the change takes effect at the next start.
        /// </summary>
        private void startHiddenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (startHiddenToolStripMenuItem.Checked == true)
            {
                hiddenStart = true;
                SaveConfig();
            }

            else
            {
                hiddenStart = false;
                SaveConfig();
            }
        }
        /// <summary>
        /// The watcher handler reads changeAlert for each new record, so the change applies from
        /// the next event.
        /// </summary>
        private void alertOnChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (alertOnChangeToolStripMenuItem.Checked == true)
            {
                changeAlert = true;
                SaveConfig();
            }
            else
            {
                changeAlert = false;
                SaveConfig();
            }
        }

        /// <summary>
        /// Disposing the tray icon removes it from the notification area before the process ends.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveConfig();
            notifyIcon1.Dispose();
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Tray menu Show makes the window visible again after HideWindow.
        /// </summary>
        private void showToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Show();
            this.Visible = true;
        }

        /// <summary>
        /// Tray menu exit; behaves the same as the File menu exit.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveConfig();
            notifyIcon1.Dispose();
            System.Environment.Exit(0);
        }
        /// <summary>
        /// Rebuilds the list from the log file: each non-empty line is split on | and the parts
        /// become the row's texts in order. A missing file leaves the list empty, and read errors
        /// propagate to the caller. BeginUpdate and EndUpdate keep the control from redrawing after
        /// each row.
        /// </summary>
        private void LoadLogFile()
        {
            listView1.Items.Clear();

            if (!File.Exists(logFileLocation))
            {
                return;
            }

            listView1.BeginUpdate();  // Start batch update

            var lines = File.ReadAllLines(logFileLocation);
            foreach (var line in lines)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }

                var subItems = line.Split('|');

                // ListViewItem(string[]) uses the first part as the item text, the type, and the
                // rest as subitems, matching the order AddItemToList writes.
                var item = new ListViewItem(subItems);
                listView1.Items.Add(item);
            }

            listView1.EndUpdate();  // End batch update
        }

        /// <summary>
        /// Shows a non-modal, always-on-top pop-up in the bottom-right corner of the primary
        /// screen's working area, with five stacked labels and two buttons. With no control box,
        /// the buttons are the only way to close it.
        /// </summary>
        private void DrawWarningForm(string oldValue, string newValue, string processId, string type)
        {
            Form warningForm = new Form();

            warningForm.MaximizeBox = false;
            warningForm.MinimizeBox = false;
            warningForm.TopMost = true;
            warningForm.Text = Lang.Exclusion_Monitor_Warning;
            warningForm.ControlBox = false;
            warningForm.StartPosition = FormStartPosition.Manual;
            warningForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            warningForm.ShowIcon = false;
            warningForm.Size = new Size(320, 245);
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

            // Example: a working area at 0,0 sized 1920 by 1040 puts the 320 by 245 form at x
            // 1600, y 795.
            int x = workingArea.Left + workingArea.Width - warningForm.Width;
            int y = workingArea.Top + workingArea.Height - warningForm.Height;

            warningForm.Location = new Point(x, y);
            int padding = 15;
            int lineHeight = 25;
            // Labels land at y 15, 40, 65, 90 and 115; the extra 10 after the last label puts the
            // buttons at y 150.
            int y2 = padding;

            Label timeLabel = new Label();
            // The time shown is when the pop-up is built, not the event's creation time.
            timeLabel.Text = Lang.Time__ + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            timeLabel.AutoSize = true;
            timeLabel.Location = new Point(padding, y2);
            y2 += lineHeight;

            Label typeLabel = new Label();
            typeLabel.Text = Lang.Event_Type__ + type;
            typeLabel.AutoSize = true;
            typeLabel.Location = new Point(padding, y2);
            y2 += lineHeight;

            Label processLabel = new Label();
            processLabel.Text = Lang.Associated_PID__ + processId;
            processLabel.AutoSize = true;
            processLabel.Location = new Point(padding, y2);
            y2 += lineHeight;

            Label oldValueLabel = new Label();
            oldValueLabel.Text = Lang.Old_Value__ + oldValue;
            oldValueLabel.AutoSize = true;
            oldValueLabel.Location = new Point(padding, y2);
            y2 += lineHeight;

            Label newValueLabel = new Label();
            newValueLabel.Text = Lang.New_Value__ + newValue;
            newValueLabel.AutoSize = true;
            newValueLabel.Location = new Point(padding, y2);
            y2 += lineHeight + 10;

            Button detailsBtn = new Button();
            detailsBtn.Text = Lang.Show_Details_Button;
            detailsBtn.Size = new Size(100, 30);
            detailsBtn.Location = new Point(padding, y2);
            // Show brings the main window back if it was hidden, then the pop-up closes.
            detailsBtn.Click += (s, e) =>
            {
                Show();
                warningForm.Close();

            };

            Button closeBtn = new Button();
            closeBtn.Text = Lang.Close;
            closeBtn.Size = new Size(80, 30);
            // Right-aligns the close button inside the client area with the same padding as the
            // left edge.
            closeBtn.Location = new Point(warningForm.ClientSize.Width - closeBtn.Width - padding, y2);
            closeBtn.Click += (s, e) =>
            {
                warningForm.Close();
            };

            warningForm.Controls.Add(timeLabel);
            warningForm.Controls.Add(typeLabel);
            warningForm.Controls.Add(processLabel);
            warningForm.Controls.Add(oldValueLabel);
            warningForm.Controls.Add(newValueLabel);
            warningForm.Controls.Add(detailsBtn);
            warningForm.Controls.Add(closeBtn);
            warningForm.Show();
        }
        /// <summary>
        /// File menu Show Details reuses the context menu handler, so both act on the current
        /// selection.
        /// </summary>
        private void showDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The context menu export shares the File menu handler and its dialog.
        /// </summary>
        private void exportSelectedItemsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            exportSelectedItemsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Shows the about form modally and disposes it after it closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();
            form2.ShowDialog();
            form2.Dispose();
            
        }

        /// <summary>
        /// The tray menu About reuses the Help menu handler.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            aboutToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// OnFormClosing reads hideOnClose at each close, so the change applies immediately.
        /// </summary>
        private void hideOnCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (hideOnCloseToolStripMenuItem.Checked == true)
            {
                hideOnClose = true;
                SaveConfig();
            }

            else
            {
                hideOnClose = false;
                SaveConfig();
            }
        }
        /// <summary>
        /// Replaces designer captions with Lang resource strings. Only six columns exist, so
        /// process ID, thread ID, path and provider stay in subitems without headers.
        /// </summary>
        private void ApplyLanguage()
        {
            fileToolStripMenuItem.Text = Lang.File;

            // File menu items
            showDetailsToolStripMenuItem.Text = Lang.Show_Details;
            resetListToolStripMenuItem.Text = Lang.Reset_List;
            exportSelectedItemsToolStripMenuItem.Text = Lang.Export_Selected_Items;
            exportAllItemsToolStripMenuItem.Text = Lang.Export_All_Items;
            exitToolStripMenuItem.Text = Lang.Exit;

            // Options menu
            optionsToolStripMenuItem.Text = Lang.Options;
            saveToFileToolStripMenuItem.Text = Lang.Save_to_File;
            startWithWindowsToolStripMenuItem.Text = Lang.Start_with_Windows;
            startHiddenToolStripMenuItem.Text = Lang.Start_Hidden;
            alertOnChangeToolStripMenuItem.Text = Lang.Alert_on_Change;
            hideOnCloseToolStripMenuItem.Text = Lang.Hide_on_Close;
            setLogFileLocationToolStripMenuItem.Text = Lang.Set_Log_File_Location;

            // Help menu
            helpToolStripMenuItem.Text = Lang.Help;
            helpToolStripMenuItem1.Text = Lang.Help;
            visitWebsiteToolStripMenuItem.Text = Lang.Visit_Website;
            contactToolStripMenuItem.Text = Lang.Contact;
            aboutToolStripMenuItem.Text = Lang.About;

            // Context menu 1
            showToolStripMenuItem.Text = Lang.Show_Details;

            // Context menu 2
            showToolStripMenuItem1.Text = Lang.Show;
            aboutToolStripMenuItem1.Text = Lang.About;
            exitToolStripMenuItem1.Text = Lang.Exit;

            // SaveFileDialogs
            saveFileDialog1.Title = Lang.Export_Item;
            saveFileDialog2.Title = Lang.Set_Log_File_Location_Title;

            // Filters
            saveFileDialog1.Filter = Lang.Filter;
            saveFileDialog2.Filter = Lang.Filter;

            exportSelectedItemsToolStripMenuItem1.Text = Lang.Export_Selected_Items;

            listView1.Columns[0].Text = Lang.Type;
            listView1.Columns[1].Text = Lang.Time;
            listView1.Columns[2].Text = Lang.Computer;
            listView1.Columns[3].Text = Lang.User_SID;
            listView1.Columns[4].Text = Lang.Old_Value;
            listView1.Columns[5].Text = Lang.New_Value;
        }

        /// <summary>
        /// Runs on the watcher's background thread for each new record. It re-checks the ID and
        /// reads provider, computer, user SID, creation time and process and thread IDs from the
        /// System element, plus the Data entries named Old Value and New Value from EventData. It
        /// then looks up the process path, optionally shows the warning, and passes every record to
        /// AddItemToList.
        /// </summary>
        private void Watcher_EventRecordWritten(object sender, EventRecordWrittenEventArgs eventArgs)
        {
            if (eventArgs.EventRecord.Id == 5007)
            {
                string type;

                XDocument xml = XDocument.Parse(eventArgs.EventRecord.ToXml());
                // Elements are looked up in the root's default namespace; names without it would
                // match nothing in the namespaced event XML.
                XNamespace ns = xml.Root.GetDefaultNamespace();
                XElement system = xml.Root.Element(ns + "System");

                // Each lookup uses null-conditional access, so a missing element or attribute
                // yields null rather than an exception.
                string providerName = system?.Element(ns + "Provider")?.Attribute("Name")?.Value;
                string computerName = system?.Element(ns + "Computer")?.Value;
                string sId = system?.Element(ns + "Security")?.Attribute("UserID")?.Value;
                // SystemTime is kept as the raw attribute string, so the Time column shows it in
                // the event's own format.
                string creationTime = system?.Element(ns + "TimeCreated")?.Attribute("SystemTime")?.Value;
                string processId = system?.Element(ns + "Execution")?.Attribute("ProcessID")?.Value;
                string threadId = system?.Element(ns + "Execution")?.Attribute("ThreadID")?.Value;
                // The path lookup runs right away, while the process that wrote the event may
                // still be running.
                string processFileLocation = GetProcessLocation(int.Parse(processId));

                XElement eventData = xml.Root.Element(ns + "EventData");
                string oldValue = eventData?.Elements(ns + "Data").FirstOrDefault(element => element.Attribute("Name")?.Value == "Old Value")?.Value;
                string newValue = eventData?.Elements(ns + "Data").FirstOrDefault(element => element.Attribute("Name")?.Value == "New Value")?.Value;

                // Repeats the classification rule in AddItemToList so the pop-up can show the type
                // before the row is added.
                if (changeAlert == true)
                {
                    if (oldValue == "")
                    {
                        type = Lang.Exclusion_Added;
                    }
                    else if (newValue == "")
                    {
                        type = Lang.Exclusion_Removed;
                    }
                    else
                    {
                        type = Lang.Setting_Modified;
                    }

                    // The pop-up is created through Invoke so it belongs to the UI thread; the
                    // call returns soon because DrawWarningForm uses Show, not ShowDialog.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((Action)(() =>
                        {
                            DrawWarningForm(oldValue, newValue, processId, type);
                        }));
                    }
                }

                // Rows are added whether or not alerts are enabled.
                AddItemToList(computerName, sId, creationTime, oldValue, newValue, processId, threadId, processFileLocation, providerName);
            }
        }
    }
}
