/*
 * Allows one running instance via a named mutex, chooses the UI culture from the first startup
 * subfolder holding the satellite resources, then runs Form1 until it closes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Exclusion_Monitor
{
    static class Program
    {
        /// <summary>
        /// A static field keeps the mutex referenced, and so owned, for the whole run.
        /// </summary>
        static Mutex mutex;

        [STAThread]
        static void Main()
        {
            bool IsSingleton;
            // IsSingleton is false when another process already created a mutex with this name.
            mutex = new Mutex(true, @"ExclusionMonitor_MUTEX", out IsSingleton);
            if (!IsSingleton)
            {
                MessageBox.Show(@"Another instance is already running. Check the system tray to access it.", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); //Singleton behavior.
                return;
            }
            string initialCulture = "en"; //Default language is English.
            // Folder order is not guaranteed, so with several language folders whichever matches
            // first wins; with none, English stays.
            foreach (string languageFolder in Directory.GetDirectories(Application.StartupPath))
            {
                if (File.Exists(Path.Combine(languageFolder, "Exclusion Monitor.resources.dll")))
                {
                    initialCulture = Path.GetFileName(languageFolder);
                    break;
                }
            }
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(initialCulture); //Just in case.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
            //Keep in mind that code break after above line only when the form is closed.
        }
    }
}
