// Stand-in for the Windows event log (System.Diagnostics.Eventing.Reader), which Mono's runtime
// lacks. It is compiled into the exe only off Windows; on Windows the real types are used.
// Records are files in the Windows event XML schema, one record a .xml file, put into the folder
// that EVENTLOG_DIR names, else the folder EventLog beside the executable. Each file that arrives
// after the watcher is enabled is raised once, when it parses whole, off the UI thread.
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace System.Diagnostics.Eventing.Reader
{
    public enum PathType
    {
        LogName = 1
    }

    public class EventLogQuery
    {
        public EventLogQuery(string path, PathType pathType, string query)
        {
        }
    }

    public class EventRecord
    {
        private readonly string xml;

        internal EventRecord(XDocument document, string xml)
        {
            this.xml = xml;
            XNamespace ns = document.Root.GetDefaultNamespace();
            Id = int.Parse(document.Root.Element(ns + "System").Element(ns + "EventID").Value);
        }

        public int Id { get; }

        public string ToXml()
        {
            return xml;
        }
    }

    public class EventRecordWrittenEventArgs : EventArgs
    {
        internal EventRecordWrittenEventArgs(EventRecord record)
        {
            EventRecord = record;
        }

        public EventRecord EventRecord { get; }
    }

    public class EventLogWatcher
    {
        private readonly string folder;
        private readonly HashSet<string> seen = new HashSet<string>();
        private volatile bool enabled;

        public event EventHandler<EventRecordWrittenEventArgs> EventRecordWritten;

        public EventLogWatcher(EventLogQuery eventQuery)
        {
            folder = Environment.GetEnvironmentVariable("EVENTLOG_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EventLog");
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled) return;
                enabled = value;
                if (value)
                {
                    // Records already in the folder were written before the watch began.
                    Directory.CreateDirectory(folder);
                    seen.UnionWith(Directory.GetFiles(folder, "*.xml"));
                    new Thread(Watch) { IsBackground = true }.Start();
                }
            }
        }

        private void Watch()
        {
            while (enabled)
            {
                string[] files = Directory.GetFiles(folder, "*.xml");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    if (seen.Contains(file)) continue;
                    string xml;
                    XDocument document;
                    try
                    {
                        xml = File.ReadAllText(file);
                        document = XDocument.Parse(xml);
                    }
                    catch (Exception ex) when (ex is IOException || ex is XmlException)
                    {
                        continue; // Not whole yet: tried again on the next pass.
                    }
                    seen.Add(file);
                    EventRecordWritten?.Invoke(this, new EventRecordWrittenEventArgs(new EventRecord(document, xml)));
                }
                Thread.Sleep(200);
            }
        }
    }
}
