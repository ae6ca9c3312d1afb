// Stand-in for the WMI classes of System.Management that UsbDeviceDetect uses, referenced in place
// of the framework's assembly: Mono's throws NotImplementedException there. A started watcher polls,
// every WithinInterval, the entries of the folder named by the environment variable USB_DEVICES
// (default /sys/bus/usb/devices) and raises EventArrived for __InstanceCreationEvent when an entry
// appears, for __InstanceDeletionEvent when one goes; Stop ends it.
namespace System.Management
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Options = new ConnectionOptions();
        }

        public ConnectionOptions Options { get; }
    }

    public class WqlEventQuery
    {
        public string EventClassName { get; set; }

        public TimeSpan WithinInterval { get; set; }

        public string Condition { get; set; }
    }

    public class ManagementEventWatcher
    {
        private readonly WqlEventQuery _query;
        private readonly ManualResetEvent _stop = new ManualResetEvent(false);

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(ManagementScope scope, WqlEventQuery query)
        {
            _query = query;
        }

        /// <summary>
        /// Changes are counted from the entries present when the watcher starts.
        /// </summary>
        public void Start()
        {
            string folder = Environment.GetEnvironmentVariable("USB_DEVICES");
            if (string.IsNullOrEmpty(folder))
            {
                folder = "/sys/bus/usb/devices";
            }
            HashSet<string> known = Entries(folder);
            _stop.Reset();
            new Thread(() => Poll(folder, known)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _stop.Set();
        }

        private void Poll(string folder, HashSet<string> known)
        {
            bool creation = _query.EventClassName == "__InstanceCreationEvent";
            while (!_stop.WaitOne(_query.WithinInterval))
            {
                HashSet<string> now = Entries(folder);
                foreach (string entry in creation ? now.Except(known) : known.Except(now))
                {
                    EventArrived?.Invoke(this, new EventArrivedEventArgs());
                }
                known = now;
            }
        }

        private static HashSet<string> Entries(string folder)
        {
            return Directory.Exists(folder) ? new HashSet<string>(Directory.GetFileSystemEntries(folder)) : new HashSet<string>();
        }
    }
}
