using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Exclusion_Monitor;
using Microsoft.Win32;
using Xunit;

// Every test drives real windows on one display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExclusionMonitor.Tests
{
    /// <summary>
    /// Starts Form1 as Program.Main does, beside the test host (Application.StartupPath), and
    /// feeds it event records through the event log stand-in's folder.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected static readonly string IniPath = Path.Combine(Application.StartupPath, "ExclusionMonitor.ini");
        protected static readonly string LogPath = Path.Combine(Application.StartupPath, "ExclusionsLog.txt");
        protected static readonly string TempFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ExclusionMonitorTests")).FullName;
        private static readonly ResourceManager LangResources = new ResourceManager("Exclusion_Monitor.Lang", typeof(Form1).Assembly);
        private string events;
        private int records;

        protected FormTest()
        {
            File.Delete(IniPath);
            File.Delete(LogPath);
        }

        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
            File.Delete(IniPath);
            File.Delete(LogPath);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\RUN", true))
            {
                key.DeleteValue("Exclusion Monitor", false);
            }
        }

        protected static string Lang(string key)
        {
            return LangResources.GetString(key);
        }

        /// <summary>Shows a new Form1 that watches a folder of its own.</summary>
        protected Form1 Start()
        {
            events = Directory.CreateDirectory(Path.Combine(TempFolder, Guid.NewGuid().ToString())).FullName;
            Environment.SetEnvironmentVariable("EVENTLOG_DIR", events);
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        protected static ToolStripMenuItem Menu(Form1 form, string name)
        {
            return Field<ToolStripMenuItem>(form, name);
        }

        protected static ListView List(Form1 form)
        {
            return Field<ListView>(form, "listView1");
        }

        /// <summary>Runs the message loop until the condition holds, for ten seconds at most.</summary>
        protected static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>Answers the next modal window (message box, file dialog, details or About window).</summary>
        protected static void Answer(Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        protected static void Click(Form dialog, string buttonText)
        {
            dialog.Controls.OfType<Button>().First(b => b.Text == buttonText).PerformClick();
        }

        /// <summary>Answers a save file dialog with the given path, and OK to overwrite an existing file.</summary>
        protected static void SaveAs(string path)
        {
            Answer(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                if (File.Exists(path)) Answer(prompt => Click(prompt, "OK"));
                Click(dialog, "Save");
            });
        }

        protected static string TempFile()
        {
            return Path.Combine(TempFolder, Guid.NewGuid() + ".txt");
        }

        /// <summary>Writes one record, in the Windows event XML schema, into the watched folder.</summary>
        protected void WriteRecord(int eventId, string oldValue, string newValue, int processId = 4)
        {
            string xml = "<Event xmlns=\"http://schemas.microsoft.com/win/2004/08/events/event\"><System>"
                + "<Provider Name=\"Microsoft-Windows-Windows Defender\" /><EventID>" + eventId + "</EventID>"
                + "<TimeCreated SystemTime=\"2026-12-13T10:15:0" + records + ".000Z\" />"
                + "<Execution ProcessID=\"" + processId + "\" ThreadID=\"77\" /><Computer>TEST-PC</Computer>"
                + "<Security UserID=\"S-1-5-18\" /></System><EventData><Data Name=\"Old Value\">" + oldValue
                + "</Data><Data Name=\"New Value\">" + newValue + "</Data></EventData></Event>";
            File.WriteAllText(Path.Combine(events, (++records).ToString("D4") + ".xml"), xml);
        }
    }
}
