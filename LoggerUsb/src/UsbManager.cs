// ReSharper disable InconsistentNaming

namespace Logger.Usb
{
    using FTD2XX_NET;
    using log4net;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps one FTDI device found by its description. Init opens the device and sets the baud
    /// rate. WriteData and ReadData exchange bytes synchronously. RunTaskReceive starts a
    /// background loop that raises UsbDataReceived for each chunk it drains. All of them share the
    /// single FTDI handle and record the last driver status in _ftdiStatus.
    /// </summary>
    public class UsbManager
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UsbManager));
        private const string _USB_DEVICE_DESCRIPTION = "SDI12 Logger";
        /// <summary>
        /// Default wait in milliseconds for ReadData when neither immediatelly nor a positive
        /// timeout is given.
        /// </summary>
        private const short _USB_READ_TIMEOUT = 1000;
        private const int _USB_BAUD_RATE = 921600;

        private bool _initialized = false;
        /// <summary>
        /// Set true only at the end of a fully successful Init; Init and DeInit clear it first, and
        /// the public setter lets callers change it directly.
        /// </summary>
        public bool Initialized { get => _initialized; set => _initialized = value; }

        public event EventHandler UsbDataReceived;

        /// <summary>
        /// Token source of the most recent receive loop, replaced by RunTaskReceive and cancelled
        /// and cleared by CancelTaskReceive.
        /// </summary>
        private CancellationTokenSource _cancelTask;

        #region Variables
        FTDI _ftdiDevice = null;

        uint _ftdiDeviceCount = 0;
        FTDI.FT_STATUS _ftdiStatus = FTDI.FT_STATUS.FT_OK;
        FTDI.FT_DEVICE_INFO_NODE[] _ftdiDeviceList;


        private const int _POCET_POKUSU = 5;
        #endregion

        public UsbManager()
        {
            _ftdiDevice = new FTDI();
        }

        /// <summary>
        /// Clears Initialized and closes the handle if it is open, then blocks the caller for 500
        /// ms; a running receive loop is not cancelled here.
        /// </summary>
        public void DeInit()
        {
            _initialized = false;

            if (_ftdiDevice != null)
            {
                if (_ftdiDevice.IsOpen)
                {
                    _ftdiDevice.Close();
                    Thread.Sleep(500); 
                }
            }
        }

        /// <summary>
        /// Starts from a closed handle, counts FTDI devices and fills the device list, then opens
        /// the device described as "SDI12 Logger" and sets the baud rate. Any failing step returns
        /// early with Initialized still false. Only the open and baud-rate failures are logged.
        /// </summary>
        public void Init()
        {
            _initialized = false;
            _ftdiDeviceCount = 0;
            _ftdiStatus = FTDI.FT_STATUS.FT_OK;
            int nOfTries = 0;

            if (_ftdiDevice != null)
            {
                if (_ftdiDevice.IsOpen)
                {
                    _ftdiDevice.Close();
                    Thread.Sleep(500);
                }
            }

            _ftdiStatus = _ftdiDevice.GetNumberOfDevices(ref _ftdiDeviceCount);

            // With zero devices attached it returns here, so no open is attempted.
            if (_ftdiStatus != FTDI.FT_STATUS.FT_OK || _ftdiDeviceCount < 1)
            {
                return;
            }

            _ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[_ftdiDeviceCount];
            
            // Populate our device list
            _ftdiStatus = _ftdiDevice.GetDeviceList(_ftdiDeviceList);
            if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                return;
            }

            do
            {
                _ftdiStatus = _ftdiDevice.OpenByDescription(_USB_DEVICE_DESCRIPTION);
                nOfTries++;
                Thread.Sleep(500);
            } while(_ftdiStatus != FTDI.FT_STATUS.FT_OK && nOfTries < 10);

            if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                log.Error("OpenDevice error after 10 retries.");
                return;
            }

            // Set the baut rate
            _ftdiStatus = _ftdiDevice.SetBaudRate(_USB_BAUD_RATE);
            if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                log.Error("Failed to set Baud rate.");
                return;
            }

            _initialized = true;
        }

        /// <summary>
        /// Starts ReceiveLoop on a pool thread; each call replaces the previous token source, and
        /// each loop keeps the token it was started with.
        /// </summary>
        public void RunTaskReceive()
        {
            _cancelTask = new CancellationTokenSource();
            CancellationToken token = _cancelTask.Token;
            // The token also goes to Task.Run, so a cancel before the task starts means
            // ReceiveLoop never runs.
            var task = Task.Run(() => ReceiveLoop(token), token);
        }

        public void CancelTaskReceive()
        {
            if (_cancelTask != null)
            {
                // Cancel only sets the flag; a loop blocked in WaitOne keeps waiting until the
                // next received-character signal before it sees it.
                _cancelTask.Cancel(true);
                _cancelTask.Dispose();
                _cancelTask = null;
            }
        }

        /// <summary>
        /// Builds one "serial, description" line per device; Trim removes the leading newline, and
        /// an empty list yields an empty string.
        /// </summary>
        private string GetInfoDevices(FTDI.FT_DEVICE_INFO_NODE[] deviceList)
        {
            string info = string.Empty;

            foreach (FTDI.FT_DEVICE_INFO_NODE itemDevice in deviceList)
            {
                info += Environment.NewLine + itemDevice.SerialNumber + ", " + itemDevice.Description;
            }

            return info.Trim();
        }

        public void WriteData(byte[] zprava)
        {
            uint numBytesWritten = 0;

            try
            {
                // Discards bytes already queued for reading, so a following ReadData sees only
                // bytes that arrive after the purge.
                _ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                _ftdiStatus = _ftdiDevice.Write(zprava, zprava.Length, ref numBytesWritten);
                
                if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
                {
                    if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        throw new Exception("Failed to write a data.");
                    }
                }
            }
            catch
            {
                // Every failure, including the status check above and a null array, is rethrown as
                // a plain Exception with this message and no inner exception.
                throw new Exception("Failed to write a data.");
            }
        }

        /// <summary>
        /// Number of chars read from output is driven by causes:
        /// 1. by this method is evaluated necessary count of data to be read, see msg field.
        ///    Because of this variable is as input parameter suplied byte count given by the 
        ///    software IN THE FIELD msg has to be configured minimal, 1 if min count of bytes
        ///    is unknown, IN THIS CASE the method will read all data until reading interval is
        ///    timeout.
        /// 2. by timeout: in seconds time interval of reading
        /// </summary>
        public byte[] ReadData(uint numOfBytesToRead, int timeout = 0, bool immediatelly = false)
        {
            uint numRead = 0;
            DateTime s = DateTime.Now;
            int tt;

            // Wait limit in ms: 1 when immediatelly is set, otherwise timeout seconds times 1000
            // if positive, otherwise 1000; e.g. timeout 3 gives 3000.
            if (immediatelly)
            {
                tt = 1;
            }
            else if (timeout > 0)
            {
                tt = timeout * 1000;
            }
            else
            {
                tt = _USB_READ_TIMEOUT;
            }

            try
            {
                // Polls the queue every 10 ms until numOfBytesToRead bytes are queued or tt is
                // exceeded; the body always runs once, so immediatelly still costs one poll and a
                // 10 ms sleep.
                do
                {
                    _ftdiStatus = _ftdiDevice.GetRxBytesAvailable(ref numRead);
                    if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        throw new Exception("Failed to get number of bytes available to read.");
                    }

                    Thread.Sleep(10);

                    if (DateTime.Now.Subtract(s).TotalMilliseconds > tt)
                    {
                        break;
                    }

                } while (numRead < numOfBytesToRead);

                if (numRead >= 0)
                {
                    // Sized from the last poll, so the result can be longer or shorter than
                    // requested, empty on a timeout with nothing queued; bytes arriving after that
                    // poll stay queued.
                    byte[] readData = new byte[numRead];
                    uint numBytesRead = 0;

                    _ftdiStatus = _ftdiDevice.Read(readData, numRead, ref numBytesRead);
                    if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        throw new Exception("Failed to read data.");
                    }

                    return readData;
                }

                return null;
            }
            catch
            {
                throw new Exception("Failed to read data.");
            }

        }

        public void CloseDevice()
        {
            try
            {
                // Unlike DeInit, this calls Close whether or not the handle is open, leaves
                // Initialized unchanged and throws on a non-OK status.
                _ftdiStatus = _ftdiDevice.Close();

                if (_ftdiStatus != FTDI.FT_STATUS.FT_OK)
                {
                    throw new Exception("Failed to close device.");
                }
            }
            catch
            {
                throw new Exception("Failed to close device.");
            }
        }

        /// <summary>
        /// Registers an event that the driver signals when characters arrive, then blocks on it and
        /// drains the queue after each signal; WaitOne has no timeout.
        /// </summary>
        private void ReceiveLoop(CancellationToken token)
        {
            var autoResetEvent = new AutoResetEvent(false);
            _ftdiDevice.SetEventNotification(FTDI.FT_EVENTS.FT_EVENT_RXCHAR, autoResetEvent);

            while (!token.IsCancellationRequested)
            {
                autoResetEvent.WaitOne();
                ReadAvailable();
            }
        }

        private void ReadAvailable()
        {
            uint rxCount = 0;

            _ftdiDevice.GetRxBytesAvailable(ref rxCount);

            // A signal with nothing queued, e.g. when ReadData already took the bytes, returns
            // without raising UsbDataReceived.
            if (rxCount < 1)
                return;

            var bytes = new byte[rxCount];
            uint read = 0;

            _ftdiDevice.Read(bytes, rxCount, ref read);

            // The array handed on keeps its rxCount length even when fewer bytes were read; the
            // shortfall is only logged.
            if (rxCount != read)
            {
                log.Warn("Read bytes not same count as bytes available.");
            }

            HandleReceivedBytes(bytes);
        }

        private void HandleReceivedBytes(byte[] bytes)
        {
            // Logs the bytes as dash-separated hex, e.g. 0x01, 0xAB gives "Bytes01-AB", then
            // raises the event with the array as Data.
            log.Info("Bytes" + BitConverter.ToString(bytes));
            OnUsbDataReceived(new UsbEventArgs() { Data = bytes});
        }

        /// <summary>
        /// Subscribers run on the pool thread of ReceiveLoop, not on the thread that called
        /// RunTaskReceive.
        /// </summary>
        protected virtual void OnUsbDataReceived(UsbEventArgs e)
        {
            UsbDataReceived?.Invoke(this, e);
        }

    }
}
// ReSharper restore InconsistentNaming
