// Stand-in for the FTDI driver wrapper FTD2XX_NET, which no package registry serves. It holds only
// the members UsbManager calls; its one device is LoggerDevice, a stand-in of the "SDI12 Logger".
namespace FTD2XX_NET
{
    using System;
    using System.Threading;

    public class FTDI
    {
        /// <summary>
        /// In the FTDI driver wrapper, FT_INVALID_HANDLE is 1, FT_DEVICE_NOT_FOUND is 2 and
        /// FT_DEVICE_NOT_OPENED is 3. Here they are 1 and 2, and most statuses are absent.
        /// </summary>
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED
        }

        public enum FT_EVENTS
        {
            FT_EVENT_RXCHAR = 1
        }

        public static class FT_PURGE
        {
            public const uint FT_PURGE_RX = 1;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        private LoggerDevice _device;

        public bool IsOpen => _device != null;

        public FT_STATUS GetNumberOfDevices(ref uint count)
        {
            count = LoggerDevice.Plugged ? 1u : 0u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] list)
        {
            if (!LoggerDevice.Plugged || list.Length < 1)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            list[0] = new FT_DEVICE_INFO_NODE { SerialNumber = "STUB0001", Description = LoggerDevice.Description };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            if (!LoggerDevice.Plugged || description != LoggerDevice.Description)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            _device = LoggerDevice.Instance;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            FT_STATUS status = Status();
            _device = null;
            return status;
        }

        /// <summary>
        /// The baud rate is ignored, whereas the driver sets it on the chip.
        /// </summary>
        public FT_STATUS SetBaudRate(uint baudRate)
        {
            return Status();
        }

        /// <summary>
        /// Any mask clears the receive buffer, whereas the driver purges the transmit buffer, the
        /// receive buffer or both according to the mask bits.
        /// </summary>
        public FT_STATUS Purge(uint purgeMask)
        {
            FT_STATUS status = Status();
            if (status == FT_STATUS.FT_OK)
            {
                _device.Purge();
            }
            return status;
        }

        public FT_STATUS Write(byte[] data, int length, ref uint written)
        {
            FT_STATUS status = Status();
            if (status == FT_STATUS.FT_OK)
            {
                _device.Receive(data, length);
                written = (uint)length;
            }
            return status;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint count)
        {
            FT_STATUS status = Status();
            count = status == FT_STATUS.FT_OK ? (uint)_device.Available : 0u;
            return status;
        }

        public FT_STATUS Read(byte[] buffer, uint count, ref uint read)
        {
            FT_STATUS status = Status();
            read = status == FT_STATUS.FT_OK ? (uint)_device.Read(buffer, (int)count) : 0u;
            return status;
        }

        public FT_STATUS SetEventNotification(FT_EVENTS eventMask, EventWaitHandle handle)
        {
            FT_STATUS status = Status();
            if (status == FT_STATUS.FT_OK)
            {
                _device.Notify(handle);
            }
            return status;
        }

        /// <summary>
        /// Calls on a closed handle, or after the device was unplugged, fail as the driver's do.
        /// </summary>
        private FT_STATUS Status()
        {
            if (_device == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            return LoggerDevice.Plugged ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }
    }
}
