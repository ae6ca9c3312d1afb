/*
 * Raises UsbAdded or UsbRemoved when WMI reports a Win32_USBHub instance being created or deleted
 * in the root\CIMV2 namespace. The constructor builds two WQL event queries, one for creation and
 * one for deletion, and starts a ManagementEventWatcher for each. Each watcher's EventArrived goes
 * to a public handler that re-raises the matching event. That event has this object as sender and
 * passes the WMI event args through unchanged.
 */
namespace Logger.Usb
{
    using System;
    using System.Management;


    public class UsbDeviceDetect
    {
        public event EventHandler UsbAdded;
        public event EventHandler UsbRemoved;

        /// <summary>
        /// Static, so it is shared by every instance and by both setup methods; each assignment
        /// replaces the reference, so after construction it holds the deletion watcher.
        /// </summary>
        private static ManagementEventWatcher eventWatcher = null;

        public UsbDeviceDetect()
        {
            this.UsbAddedHandler();
            this.UsbRemovedHandler();
        }

        private void UsbRemovedHandler()
        {
            WqlEventQuery q = new WqlEventQuery();
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;

            try
            {
                q.EventClassName = "__InstanceDeletionEvent";
                // WITHIN 3 makes WMI poll every three seconds, so an event can arrive up to about
                // three seconds after the hub appears or disappears.
                q.WithinInterval = new TimeSpan(0, 0, 3);
                q.Condition = @"TargetInstance ISA 'Win32_USBHub'";
                eventWatcher = new ManagementEventWatcher(scope, q);
                eventWatcher.EventArrived += new EventArrivedEventHandler(USBRemoved);
                eventWatcher.Start();
            }
            catch (Exception e)
            {
                if (eventWatcher != null) eventWatcher.Stop();
            }
        }

        private void UsbAddedHandler()
        {
            WqlEventQuery q = new WqlEventQuery();
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;

            try
            {
                q.EventClassName = "__InstanceCreationEvent";
                q.WithinInterval = new TimeSpan(0, 0, 3);
                q.Condition = @"TargetInstance ISA 'Win32_USBHub'";
                eventWatcher = new ManagementEventWatcher(scope, q);
                eventWatcher.EventArrived += new EventArrivedEventHandler(USBAdded);
                eventWatcher.Start();
            }
            catch (Exception e)
            {
                if (eventWatcher != null) eventWatcher.Stop();
            }
        }

        public void USBAdded(object sender, EventArgs e)
        {
            UsbAdded?.Invoke(this, e);
        }

        public void USBRemoved(object sender, EventArgs e)
        {
            UsbRemoved?.Invoke(this, e);
        }
    }
}
