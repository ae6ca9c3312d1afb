/*
 * Talks to a logger over a UsbManager by building frames with MessageBuilder and writing them.
 * Configuration commands then either stop after the write or read one reply of up to 20 bytes and
 * map its text to a StateInfo. Unsolicited traffic arrives through UsbManager.UsbDataReceived in
 * OnUsbDataReceived. While LoggerState is FwUpdate, those frames drive sending of 1024-byte
 * firmware chunks. While it is GetData, they decode download chunks, and each complete frame is
 * reported through UsbData. InitUpdate must load the image before the device asks for chunks.
 * InitDataDownload switches the state and starts the receive task. Both flows share the chunk
 * counters, which the init and deinit methods reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using System.Threading;
using Logger.Usb.Dto;
using Logger.Usb.Enums;
using log4net;
using static Logger.Usb.Properties.Resource;

namespace Logger.Usb
{
    public class UsbCommands
    {
        #region private constants
        /// <summary>
        /// Buffer size for SerializePolynom, which copies the bytes of A0, A1, A2 and A3 into it in
        /// that order.
        /// </summary>
        private const byte _USB_POLYNOM_LENGTH = 16;
        /// <summary>
        /// Three ushort intervals of two bytes each.
        /// </summary>
        private const byte _USB_INTERVAL_LENGTH = 6;
        /// <summary>
        /// Ident, address and parameter count; SerializeSensor adds two bytes per parameter.
        /// </summary>
        private const byte _USB_SENSOR_BASE_DATA_LENGTH = 3;
        public const int _MAX_USB_DATA_ERRORS = 3;

        // service command
        public const byte USB_COMMAND_SENSOR_QUERY_ADDRESS = 0x01;
        private const byte _USB_COMMAND_SENSOR_CHANGE_ADDRESS = 0x02;
        private const byte _USB_COMMAND_SENSOR_GET_IDENT = 0x03;      // is not used

        private const byte _USB_COMMAND_SENSOR_ADD = 0x10;
        private const byte _USB_COMMAND_SENSOR_CHANGE = 0x11;
        private const byte _USB_COMMAND_SENSOR_CLEAR_ALL = 0x12;
        private const byte _USB_COMMAND_SENSOR_GET_ALL = 0x13;
        private const byte _USB_COMMAND_SENSOR_GET_ONE = 0x14;   // is not used

        private const byte _USB_COMMAND_POLYNOM_ADD = 0x20;
        private const byte _USB_COMMAND_POLYNOM_CHANGE = 0x21;
        private const byte _USB_COMMAND_POLYNOM_CLEAR_ALL = 0x22;
        private const byte _USB_COMMAND_POLYNOM_GET_ALL = 0x23;
        private const byte _USB_COMMAND_POLYNOM_GET_ONE = 0x24;

        private const byte _USB_COMMAND_RAIN_SENSOR_ADD = 0x30;
        private const byte _USB_COMMAND_RAIN_SENSOR_REMOVE = 0x31;
        private const byte _USB_COMMAND_RAIN_SENSOR_GET = 0x32;         // is not used

        private const byte _USB_COMMAND_SET_INTERVAL = 0x40;
        private const byte _USB_COMMAND_GET_INTERVAL = 0x41;            // is not used
        private const byte _USB_COMMAND_SET_TIME = 0x42;
        private const byte _USB_COMMAND_GET_TIME = 0x43;                // is not used

        private const byte _USB_COMMAND_CLEAR_ALL_PARAMS = 0x45;
        private const byte _USB_COMMAND_CLEAR_ALL_DATA = 0x46;
        private const byte _USB_COMMAND_SERVICE_CLEAR_ALL = 0x47;

        private const byte _USB_COMMAND_REQUEST_GET_ALL_DATA = 0x50;
        public const byte _USB_COMMAND_GET_DATA = 0x51;
        public const byte _USB_COMMAND_GET_DATA_AGAIN = 0x52;
        public const byte _USB_COMMAND_GET_DATA_INFO = 0x53;
        public const byte _USB_COMMAND_GET_DATA_COMPLETED = 0x54;
        public const byte _USB_COMMAND_GET_DATA_ERROR = 0x55;

        private const byte _USB_COMMAND_INFO = 0x60;                    // is not used
        private const byte _USB_COMMAND_COMPLETE_SETTINGS_INFO = 0x70;

        /// <summary>
        /// The update sub-commands below reuse values that service commands also use (0x01 and
        /// 0x02), so the meaning of a received command byte depends on LoggerState.
        /// </summary>
        private const byte _USB_COMMAND_UPDATE_FW = 0xFA;
        // update FW related
        private const byte USB_COMMAND_UPDATE_REQUEST = 0x01;
        private const byte USB_COMMAND_UPDATE_GET_DATA = 0x02;
        private const byte USB_COMMAND_UPDATE_GET_DATA_AGAIN = 0x03;
        private const byte USB_COMMAND_UPDATE_FW_INFO = 0x04;
        private const byte USB_COMMAND_UPDATE_COMPLETED = 0x05;
        private const byte USB_COMMAND_UPDATE_ERROR = 0x06;
        #endregion private constants

        /// <summary>
        /// Firmware images are split into chunks of this size; InitUpdate uses it to compute
        /// _chunkCountFull and GetUpdateData to slice the image.
        /// </summary>
        private const int DATA_CHUNK_LENGTH = 1024;

        private UsbManager _usbManager;
        private MessageBuilder _messageBuilder;
        private UsbDataInfo _usbDataInfo;
        private bool _updateInitialized = false;
        private bool _downloadInitialized = false;
        private string _updateFwFile;
        /// <summary>
        /// In an update, the total number of chunks in the image; in a download, the count the
        /// device reports in its info frame.
        /// </summary>
        private int _chunkCountFull = 0;
        /// <summary>
        /// In an update, the index of the next chunk to send; in a download, the last chunk number
        /// received.
        /// </summary>
        private int _chunkCount = 0;
        /// <summary>
        /// Chunk field of the most recent download frame, set by GetDownloadData.
        /// </summary>
        private int _chunkNumberReceived = 0;
        private long _updateLength;

        /// <summary>
        /// OnUsbDataReceived only handles frames while this is FwUpdate or GetData; in any other
        /// state incoming data is ignored.
        /// </summary>
        private LoggerState _loggerState = LoggerState.None;

        public string UpdateFwFile
        {
            get { return _updateFwFile; }
            set { this._updateFwFile = value; }
        }

        public bool UsbInitialized
        {
            get { return _usbManager.Initialized; }
        }

        public bool UpdateInitialized
        {
            get { return _updateInitialized; }
        }

        public LoggerState LoggerState
        {
            get => _loggerState;
            set => _loggerState = value;
        }

        public event EventHandler UsbConnected;

        public event EventHandler UsbData;

        public UsbCommands()
        {
            this._usbManager = new UsbManager();
            this._messageBuilder = new MessageBuilder();
            this._usbDataInfo = new UsbDataInfo();

            this._usbManager.UsbDataReceived += this.OnUsbDataReceived;
        }

        private static readonly log4net.ILog log =
    log4net.LogManager.GetLogger
    (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds bytes across receive events until a whole frame is present; it is emptied after
        /// each complete frame and by DeinitDataDownload.
        /// </summary>
        private byte[] _receivedDataQueue = null;
        /// <summary>
        /// Firmware image read by InitUpdate and sliced by GetUpdateData.
        /// </summary>
        private byte[] _updateData = null;

        /// <summary>
        /// Brute-force search that returns the first index at which pattern occurs in haystack, or
        /// -1. Example: haystack 00 5A A5 03 with pattern 5A A5 returns 1. An empty pattern matches
        /// at 0.
        /// </summary>
        public int FindPatternInArray(byte[] haystack, byte[] pattern)
        {
            int z;
            bool bCompare = false;
            int haystackLength = haystack.Length;
            int patternLength = pattern.Length;
            if (patternLength > haystackLength) return -1;

            // The last start position is haystackLength - patternLength, so the pattern always
            // fits; a haystack of 10 and a pattern of 2 gives starts 0 to 8.
            for (int i = 0; i < haystackLength - patternLength + 1; i++)
            {
                bCompare = true;
                for (z = 0; z < patternLength; z++)
                {
                    if (haystack[i + z] == pattern[z])
                        continue;
                    bCompare = false;
                    break;
                }
                if (bCompare)
                    return i;
            }
            return -1;
        }


        /// <summary>
        /// Appends usbData to the receive queue, finds the first header and reads the big-endian
        /// length. If the whole frame is present, it copies the payload and command into
        /// dataInfoStruct, empties the queue and returns true. Otherwise it returns false and keeps
        /// the queue for the next call. Bytes after a completed frame go away with the queue.
        /// </summary>
        public bool ParseDataSaveToQueue(byte[] usbData, out Utils.Utils.GetDataInfoStruct dataInfoStruct)
        {
            int startIndex;
            int length;
            Utils.Utils.GetDataInfoStruct info = new Utils.Utils.GetDataInfoStruct();

            if (_receivedDataQueue != null && _receivedDataQueue.Length > 0)
            {
                int arrayLength = _receivedDataQueue.Length;
                Array.Resize(ref _receivedDataQueue, _receivedDataQueue.Length + usbData.Length);
                System.Array.Copy(usbData, 0, _receivedDataQueue, arrayLength, usbData.Length);
            }
            else
            {
                // The incoming array becomes the queue without a copy; later appends go through
                // Array.Resize, which allocates a new array before copying.
                _receivedDataQueue = usbData;
            }
            startIndex = FindPatternInArray(_receivedDataQueue, MessageBuilder.Header);
            // Needs the 5 header bytes before the length is read; a frame with no payload is
            // complete with them.
            if (startIndex > -1 && _receivedDataQueue.Length >= startIndex + MessageBuilder.UsbCommandLoggerHeaderLength)
            {
                // Example: length bytes 04 06 give 1030 payload bytes.
                length = _receivedDataQueue[startIndex + 2] << 8;
                length |= _receivedDataQueue[startIndex + 3];
                // Example: header at index 0 with length 3 needs at least 8 queued bytes.
                if (_receivedDataQueue.Length >= startIndex + length + MessageBuilder.UsbCommandLoggerHeaderLength) // message complete
                {
                    info.Command = _receivedDataQueue[startIndex + 4];
                    info.DataLength = length;
                    // Array.Resize on the struct's null array creates one of the payload length.
                    Array.Resize(ref info.Data, length);
                    Array.Copy(_receivedDataQueue, startIndex + MessageBuilder.UsbCommandLoggerHeaderLength, info.Data, 0, length);
                    dataInfoStruct = info;
                    System.Array.Resize(ref _receivedDataQueue, 0);
                    return true;
                }
                // missing data
                dataInfoStruct = info;
                return false;
            }
            // there isn't any header
            dataInfoStruct = info;
            return false;
        }

        /// <summary>
        /// Parses one reply from a single buffer, with no queue. It succeeds when the whole payload
        /// follows the header, or when the buffer is longer than 20 bytes. In that second case only
        /// the available bytes are copied. Example: a 20-byte read holding header at 0 and length 2
        /// has 15 available, so the two payload bytes are returned.
        /// </summary>
        public bool ParseResponseData(byte[] usbData, out Utils.Utils.GetDataInfoStruct dataInfoStruct)
        {
            int startIndex;
            int length;
            Utils.Utils.GetDataInfoStruct info = new Utils.Utils.GetDataInfoStruct();
            // find a message start
            startIndex = FindPatternInArray(usbData, MessageBuilder.Header);

            if (startIndex > -1 && usbData.Length >= startIndex + MessageBuilder.UsbCommandLoggerHeaderLength)
            {
                length = usbData[startIndex + 2] << 8;
                length |= usbData[startIndex + 3];
                int available = usbData.Length - startIndex - MessageBuilder.UsbCommandLoggerHeaderLength;
                if (available >= length || usbData.Length > 20) // message complete | error
                {
                    // Never copies beyond the buffer; with start 0, length 100 and a 30-byte
                    // buffer, 25 bytes are copied and DataLength is 25.
                    int copyLength = Math.Min(length, available);
                    info.Command = usbData[startIndex + 4];
                    info.DataLength = copyLength;
                    Array.Resize(ref info.Data, copyLength);
                    Array.Copy(usbData, startIndex + MessageBuilder.UsbCommandLoggerHeaderLength, info.Data, 0, copyLength);
                    dataInfoStruct = info;
                    Array.Resize(ref usbData, 0);
                    return true;
                }
                // missing data
                dataInfoStruct = info;
                return false;
            }
            // there isn't any header
            dataInfoStruct = info;
            return false;
        }

        /// <summary>
        /// Entry point for UsbManager data events. A null Data is ignored. Otherwise the bytes are
        /// routed by LoggerState into frame assembly and the update or download handling below.
        /// </summary>
        public void OnUsbDataReceived(object sender, EventArgs e)
        {
            Utils.Utils.GetDataInfoStruct info;
            var state = UsbState.None;
            if ((e as UsbEventArgs).Data == null)
                return;
            switch (_loggerState)
            {
                // The device drives the update. After the request, info is sent. Each GET_DATA
                // sends chunk _chunkCount and then advances it. GET_DATA_AGAIN resends the
                // previous chunk. Example: after chunks 0, 1 and 2 have been sent, the counter is
                // 3, and a repeat request resends chunk 2; before any chunk has gone out, it
                // resends chunk 0.
                case LoggerState.FwUpdate:
                    if (ParseDataSaveToQueue((e as UsbEventArgs).Data, out info))
                    {
                        switch (info.Command)
                        {
                            case USB_COMMAND_UPDATE_REQUEST:
                                // update initialized - write info
                                SendUpdateInfoData();
                                state = UsbState.Start;
                                break;

                            case USB_COMMAND_UPDATE_GET_DATA:
                                // update initialized - write data
                                SendUpdateData(_chunkCount);
                                _chunkCount++;
                                state = UsbState.InProgress;
                                break;

                            case USB_COMMAND_UPDATE_GET_DATA_AGAIN:
                                // update initialized - write data again
                                var data = _chunkCount > 0 ? _chunkCount - 1 : 0;
                                SendUpdateData(data);
                                state = UsbState.InProgress;
                                break;

                            case USB_COMMAND_UPDATE_COMPLETED:
                                // update completed
                                CancelTaskReceive();
                                DeinitUpdate();
                                state = UsbState.Completed;
                                break;

                            case USB_COMMAND_UPDATE_ERROR:
                                // update error
                                CancelTaskReceive();
                                DeinitUpdate();
                                state = UsbState.Error;
                                break;
                        }

                        // Raised for every complete frame, including unrecognised commands, which
                        // leave state None; Data carries the raw received bytes rather than the
                        // parsed payload.
                        OnUsbData(new UsbEventArgs() { Data = (e as UsbEventArgs).Data, InfoStruct = info, ChunkNumber = _chunkCount, MaxChunks = _chunkCountFull, State = state });
                    }
                    break;

                case LoggerState.GetData:
                    if (ParseDataSaveToQueue((e as UsbEventArgs).Data, out info))
                    {
                        uint crc;
                        // Decoded before the switch, so _chunkNumberReceived already holds this
                        // frame's chunk field when the cases read it.
                        var data = GetDownloadData(info, out crc);

                        switch (info.Command)
                        {
                            case _USB_COMMAND_GET_DATA_INFO:
                                // Logger data exists
                                _chunkCountFull = _chunkNumberReceived;
                                state = UsbState.Start;
                                break;
                            case _USB_COMMAND_GET_DATA:
                                // Get next data
                                _chunkCount = _chunkNumberReceived;
                                state = UsbState.InProgress;
                                break;

                            case _USB_COMMAND_GET_DATA_COMPLETED:
                                // download completed
                                CancelTaskReceive();
                                DeinitDataDownload();
                                state = UsbState.Completed;
                                break;

                            case _USB_COMMAND_GET_DATA_ERROR:
                                // download error
                                CancelTaskReceive();
                                DeinitDataDownload();
                                state = UsbState.Error;
                                break;
                        }
                        // Data is the payload after the CRC and chunk fields, and Crc is the value
                        // the device sent with it, so a handler can check the chunk.
                        OnUsbData(new UsbEventArgs() { Data = data, InfoStruct = info, Crc = crc, ChunkNumber = _chunkCount, MaxChunks = _chunkCountFull, State = state });
                    }
                    break;
            }
        }


        /// <summary>
        /// Splits a download payload into a big-endian CRC (bytes 0 to 3), a big-endian chunk
        /// number (bytes 4 and 5) and the data from byte 6. A payload shorter than 6 bytes, or Data
        /// shorter than DataLength, returns an empty array, leaves crc 0 and leaves
        /// _chunkNumberReceived unchanged. Example: DataLength 10 returns 4 data bytes.
        /// </summary>
        private byte[] GetDownloadData(Utils.Utils.GetDataInfoStruct dataInfoStruct, out uint crc)
        {
            crc = 0;
            if (dataInfoStruct.Data == null || dataInfoStruct.DataLength < 6 || dataInfoStruct.Data.Length < dataInfoStruct.DataLength)
                return new byte[0];

            byte[] data = new byte[dataInfoStruct.DataLength - 6];

            // download data CRC
            crc= (((uint)dataInfoStruct.Data[0]) << 24);
            crc = crc | ((uint)dataInfoStruct.Data[1]) << 16;
            crc = crc | ((uint)dataInfoStruct.Data[2]) << 8;
            crc =crc| dataInfoStruct.Data[3];

            // chunk number
            _chunkNumberReceived = dataInfoStruct.Data[4] << 8;
            _chunkNumberReceived |= dataInfoStruct.Data[5];

            if (dataInfoStruct.DataLength - 6 > 0)   // odečtu crc - 4 byte a chunk count - počet bloků datového paketu
            {
                if (dataInfoStruct.DataLength - 6 != data.Length)
                    Array.Resize(ref data, dataInfoStruct.DataLength - 6);
                Array.Copy(dataInfoStruct.Data, 6, data, 0, data.Length);
            }
            return data;
        }

        /// <summary>
        /// The frame's chunk field is one-based: chunk index 0 is sent as 1.
        /// </summary>
        private void SendUpdateData(int chunkCount)
        {
            byte[] data = this.GetUpdateData(chunkCount);
            byte[] message = this._messageBuilder.Build(USB_COMMAND_UPDATE_GET_DATA, data, chunkCount + 1);
            this._usbManager.WriteData(message);
        }

        /// <summary>
        /// Returns the 1024-byte slice at chunkCount * 1024, or the remainder for the last chunk.
        /// InitUpdate must have loaded _updateData first. Example: a 2500-byte image gives full
        /// chunks 0 and 1; for chunk 2, 3072 &gt; 2500, so 2500 % 1024 = 452 bytes are copied from
        /// offset 2048.
        /// </summary>
        private byte[] GetUpdateData(int chunkCount)
        {
            byte[] data = new byte[DATA_CHUNK_LENGTH];

            if ((chunkCount * DATA_CHUNK_LENGTH) + DATA_CHUNK_LENGTH > _updateData.Length) // last part
            {
                Array.Resize(ref data, _updateData.Length % DATA_CHUNK_LENGTH);
                Array.Copy(_updateData, chunkCount * DATA_CHUNK_LENGTH, data, 0, (_updateData.Length % DATA_CHUNK_LENGTH));
            }
            else
            {
                Array.Copy(_updateData, chunkCount * DATA_CHUNK_LENGTH, data, 0, DATA_CHUNK_LENGTH);
            }

            return data;
        }

        /// <summary>
        /// The frame's chunk field carries the total chunk count computed by InitUpdate.
        /// </summary>
        private void SendUpdateInfoData()
        {
            byte[] data = this.SerializeFwInfo();
            byte[] message = this._messageBuilder.Build(USB_COMMAND_UPDATE_FW_INFO, data, _chunkCountFull);
            this._usbManager.WriteData(message);
        }

        private byte[] SerializeFwInfo()
        {
            return null;
        }

        /// <summary>
        /// Calls UsbManager.Init only when not yet initialized, logs any exception instead of
        /// throwing it, and always raises UsbConnected with the resulting state, so listeners learn
        /// of failures too.
        /// </summary>
        public void Init()
        {
            if (!_usbManager.Initialized)
            {
                try
                {
                    this._usbManager.Init();
                }
                catch (Exception exception)
                {
                    log.Error(exception.Message);
                }
            }
            OnUsbConnected(new UsbEventArgs() { Connected = _usbManager.Initialized });
        }

        public void DeInit()
        {
            this._usbManager.DeInit();
            OnUsbConnected(new UsbEventArgs() { Connected = _usbManager.Initialized });
        }

        /// <summary>
        /// Loads the firmware image and resets the send counter. LoggerState is not changed here,
        /// and update frames are handled only while it is FwUpdate. Example: 2500 bytes gives
        /// ceil(2500 / 1024) = 3 chunks. An empty file leaves UpdateInitialized false.
        /// </summary>
        public void InitUpdate()
        {
            FileInfo fileInfo = new FileInfo(this._updateFwFile);
            _updateLength = fileInfo.Length;
            _updateData = File.ReadAllBytes(this._updateFwFile);
            _chunkCountFull = (int)Math.Ceiling((double)_updateLength / DATA_CHUNK_LENGTH);
            _chunkCount = 0;
            _updateInitialized = _updateData.Length > 0;
        }

        /// <summary>
        /// Clears the image and counters, then sends a settings query through TestConnection and
        /// reads its reply.
        /// </summary>
        public void DeinitUpdate()
        {
            _updateLength = 0;
            Array.Resize(ref _updateData, 0);
            _chunkCountFull = 0;
            _chunkCount = 0;
            _updateInitialized = false;
            TestConnection();
        }

        /// <summary>
        /// Sets GetData before starting the receive task, so the first frames are already routed to
        /// download handling.
        /// </summary>
        public void InitDataDownload()
        {
            this._usbDataInfo.ClearDataInfo(true);
            _chunkCountFull = 0;
            _chunkCount = 0;
            _downloadInitialized = true;
            LoggerState = LoggerState.GetData;
            RunTaskReceive();
        }

        /// <summary>
        /// Emptying the queue keeps leftover bytes from an interrupted transfer out of the next
        /// frame.
        /// </summary>
        public void DeinitDataDownload()
        {
            CancelTaskReceive();
            Array.Resize(ref _receivedDataQueue, 0);
            TestConnection();
        }

        /// <summary>
        /// Serialisation and framing run outside the try, so their exceptions propagate. Only write
        /// and read failures map to Error. Otherwise the result is the device's reply as read by
        /// ResponseInfo.
        /// </summary>
        public StateInfo PolynomAdd(PolynomDto polynom)
        {
            StateInfo state;
            string answerText;
            var data = this.SerializePolynom(polynom);
            var message = this._messageBuilder.Build(_USB_COMMAND_POLYNOM_ADD, data);
            try
            {
                _usbManager.WriteData(message);
                state = ResponseInfo(out answerText);
            }
            catch
            {
                return StateInfo.Error;
            }
            return state;
        }

        /// <summary>
        /// Stops at the first polynom not answered with Ok and pauses 100 ms between writes; an
        /// empty list returns Ok.
        /// </summary>
        public StateInfo PolynomAddAll(List<PolynomDto> polynoms)
        {
            foreach (PolynomDto d in polynoms)
            {
                if (PolynomAdd(d) != StateInfo.Ok)
                    return StateInfo.Error;
                Thread.Sleep(100);
            }
            return StateInfo.Ok;
        }
        /// <summary>
        /// Same write-then-read pattern as PolynomAdd, using the sensor add command.
        /// </summary>
        public StateInfo SensorAdd(SensorDto sensor)
        {
            StateInfo state;
            string answerText;
            var data = this.SerializeSensor(sensor);
            var message = this._messageBuilder.Build(_USB_COMMAND_SENSOR_ADD, data);
            try
            {
                _usbManager.WriteData(message);
                state = ResponseInfo(out answerText);
            }
            catch
            {
                return StateInfo.Error;
            }
            return state;
        }

        public StateInfo SensorAddAll(List<SensorDto> Sensors)
        {
            foreach (SensorDto d in Sensors)
            {
                if (SensorAdd(d) != StateInfo.Ok)
                    return StateInfo.Error;
                Thread.Sleep(100);
            }
            return StateInfo.Ok;
        }

        /// <summary>
        /// Maps the UTF-8 reply text by exact match. Any other text, including one with extra
        /// bytes, leaves None and an empty message. A decoding failure is rethrown as a plain
        /// Exception.
        /// </summary>
        private StateInfo GetMessageInfoText(byte[] data, out string message)
        {
            string getString;
            StateInfo stateInfo = StateInfo.None;
            try
            {
                message = string.Empty;
                getString = Encoding.UTF8.GetString(data);
                switch (getString)
                {
                    case "OK":
                        stateInfo = StateInfo.Ok;
                        message = "úspěšně";
                        break;
                    case "Error":
                        stateInfo = StateInfo.Error;
                        message = "chybně";
                        break;
                    case "Uninitialized":
                        stateInfo = StateInfo.Uninitialized;
                        message = "neinicializováno";
                        break;
                    case "NotFound":
                        stateInfo = StateInfo.NotFound;
                        message = "nenalezeno ";
                        break;
                    case "Unknown":
                        stateInfo = StateInfo.Unknown;
                        message = "neznámý";
                        break;
                    case "Overflow":
                        stateInfo = StateInfo.Overflow;
                        message = "přetečení";
                        break;
                    case "Exists":
                        stateInfo = StateInfo.Exists;
                        message = "existence";
                        break;
                }
            }
            catch
            {
                throw new Exception("Logger nevrátil platnou odpověď.");
            }
            return stateInfo;
        }

        /// <summary>
        /// Reads up to 20 bytes and parses one reply. If no frame is found, message keeps the
        /// LoggerResponseError resource and state stays None. A recognised reply is formatted with
        /// OparationSuccess; an unrecognised one gets OparationError. Exceptions from decoding are
        /// swallowed, leaving state None.
        /// </summary>
        public StateInfo ResponseInfo(out string message)
        {
            message = LoggerResponseError;
            byte[] buffer;
            Utils.Utils.GetDataInfoStruct infoStruct;
            var stateInfo = StateInfo.None;

            buffer = this._usbManager.ReadData(20, 0);
            if (ParseResponseData(buffer, out infoStruct))
            {
                try
                {
                    stateInfo = GetMessageInfoText(infoStruct.Data, out message);
                    if ((stateInfo != StateInfo.None) && (!string.IsNullOrEmpty(message)))
                    {
                        message = string.Format(OparationSuccess, message);
                    }
                    else
                    {
                        message = OparationError;
                    }
                }
                catch
                {
                    // ignore
                }
            }
            return stateInfo;
        }

        public StateInfo SendIntervals(ushort measInt, ushort saveInt, ushort sendInt)
        {
            StateInfo stateInfo;
            string answerText;
            var data = this.SerializeIntervals(measInt, saveInt, sendInt);
            var message = this._messageBuilder.Build(_USB_COMMAND_SET_INTERVAL, data);
            try
            {
                _usbManager.WriteData(message);
                stateInfo = ResponseInfo(out answerText);
            }
            catch
            {
                return StateInfo.Error;
            }
            return stateInfo;
        }

        /// <summary>
        /// Ok here only means the write succeeded; no reply is read.
        /// </summary>
        public StateInfo SendAddressQuery()
        {
            var data = new byte[0];

            var state = StateInfo.None;
            var message = this._messageBuilder.Build(USB_COMMAND_SENSOR_QUERY_ADDRESS, data);
            try
            {
                _usbManager.WriteData(message);
                state = StateInfo.Ok;
            }
            catch
            {
                return StateInfo.Error;
            }
            return state;
        }

        /// <summary>
        /// Convert.ToByte throws for characters above 255, outside the try, so that exception
        /// reaches the caller.
        /// </summary>
        public StateInfo SendChangeAddressCommand(char oldAddress, char newAddress)
        {
            var data = new byte[2];
            data[0] = Convert.ToByte(oldAddress);
            data[1] = Convert.ToByte(newAddress);

            var state = StateInfo.None;
            var message = this._messageBuilder.Build(_USB_COMMAND_SENSOR_CHANGE_ADDRESS, data);
            try
            {
                _usbManager.WriteData(message);
                state = StateInfo.Ok;
            }
            catch
            {
                return StateInfo.Error;
            }
            return state;
        }

        public StateInfo SendSettingsQuery()
        {
            var data = new byte[0];

            var state = StateInfo.None;
            var message = this._messageBuilder.Build(_USB_COMMAND_COMPLETE_SETTINGS_INFO, data);
            try
            {
                _usbManager.WriteData(message);
                state = StateInfo.Ok;
            }
            catch
            {
                return StateInfo.Error;
            }
            return state;
        }

        private byte ConvertParam(ParamDto param)
        {
            return 0x11;
        }

        /// <summary>
        /// Each value is truncated to one byte by taking element 0 of BitConverter's output, the
        /// low byte on a little-endian host. Each parameter packs Polynom into the low nibble and
        /// StatFunc into the high nibble, then Active in bit 0 and Send in bit 1. Example: Polynom
        /// 3 and StatFunc 2 give 0x23; Active 1 and Send 1 give 0x03.
        /// </summary>
        private byte[] SerializeSensor(SensorDto sensor)
        {
            int p = 0;
            int dataRecordLength = _USB_SENSOR_BASE_DATA_LENGTH + (2 * sensor.Params.Count());

            byte[] data = new byte[dataRecordLength];

            data[p++] = BitConverter.GetBytes(sensor.Ident)[0];      // Ident                      
            data[p++] = BitConverter.GetBytes(sensor.Address[0])[0]; // Address

            data[p++] = BitConverter.GetBytes(sensor.Params.Count())[0];

            foreach (ParamDto paramDto in sensor.Params)
            {
                data[p++] = BitConverter.GetBytes(paramDto.Polynom | (paramDto.StatFunc << 4))[0];
                data[p++] = BitConverter.GetBytes(paramDto.Active | (paramDto.Send << 1))[0];
            }
            return data;
        }

        /// <summary>
        /// Coefficients use BitConverter's host byte order, unlike the big-endian frame header.
        /// </summary>
        private byte[] SerializePolynom(PolynomDto polynom)
        {
            int p = 0;

            byte[] data = new byte[_USB_POLYNOM_LENGTH];
            byte[] temp;
            temp = BitConverter.GetBytes(polynom.A0);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }
            temp = BitConverter.GetBytes(polynom.A1);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }
            temp = BitConverter.GetBytes(polynom.A2);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }
            temp = BitConverter.GetBytes(polynom.A3);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }
            return data;
        }

        /// <summary>
        /// Each interval is written as two bytes in host byte order; on a little-endian host, 60
        /// becomes 3C 00.
        /// </summary>
        public byte[] SerializeIntervals(ushort measInt, ushort saveInt, ushort sendInt)
        {
            int p = 0;

            byte[] data = new byte[_USB_INTERVAL_LENGTH];
            byte[] temp;

            temp = BitConverter.GetBytes(measInt);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }

            temp = BitConverter.GetBytes(saveInt);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }

            temp = BitConverter.GetBytes(sendInt);
            foreach (var bt in temp)
            {
                data[p++] = bt;
            }

            return data;
        }

        /// <summary>
        /// Sends the current UTC time as six single bytes: the year minus 2000, then month, day,
        /// hour, minute and second. No reply is read.
        /// </summary>
        public StateInfo SetTime()
        {
            int p = 0;
            DateTime now = DateTime.Now.ToUniversalTime();

            byte[] data = new byte[6];
            var state = StateInfo.None;

            data[p++] = BitConverter.GetBytes(now.Year - 2000)[0];
            data[p++] = BitConverter.GetBytes(now.Month)[0];
            data[p++] = BitConverter.GetBytes(now.Day)[0];
            data[p++] = BitConverter.GetBytes(now.Hour)[0];
            data[p++] = BitConverter.GetBytes(now.Minute)[0];
            data[p++] = BitConverter.GetBytes(now.Second)[0];

            var message = this._messageBuilder.Build(_USB_COMMAND_SET_TIME, data);
            try
            {
                _usbManager.WriteData(message);
                state = StateInfo.Ok;
            }
            catch
            {
                state = StateInfo.Error;
            }
            return state;
        }

        /// <summary>
        /// Indices outside 0 to 15 are sent as 0xFF. Ok only reflects the write.
        /// </summary>
        public StateInfo RainSensorSet(bool setRain /*(True = add | False = remove*/, int polynomIndex)
        {
            string message;
            StateInfo stateInfo;
            var data = new byte[1];
            if (polynomIndex < 0 || polynomIndex > 15)
                data[0] = 0xFF;
            else
                data[0] = BitConverter.GetBytes(polynomIndex)[0];
            byte command = setRain
                ? _USB_COMMAND_RAIN_SENSOR_ADD
                : _USB_COMMAND_RAIN_SENSOR_REMOVE;
            var buffer = this._messageBuilder.Build(command, data);
            try
            {
                _usbManager.WriteData(buffer);

                stateInfo = StateInfo.Ok;
            }
            catch
            {
                stateInfo = StateInfo.Error;
            }
            return stateInfo;
        }

        /// <summary>
        /// Produces a 5-byte frame with length 00 00.
        /// </summary>
        public StateInfo SendCommandWithoutData(byte command)
        {
            var data = new byte[0];
            var message = this._messageBuilder.Build(command, data);

            try
            {
                _usbManager.WriteData(message);
            }
            catch
            {
                return StateInfo.Error;
            }
            return StateInfo.Ok;
        }

        public StateInfo GetLoggerDataAll()
        {
            return SendCommandWithoutData(_USB_COMMAND_REQUEST_GET_ALL_DATA);
        }

        public StateInfo GetLoggerDataNext()
        {
            return SendCommandWithoutData(_USB_COMMAND_GET_DATA);
        }

        public StateInfo GetLoggerDataAgain()
        {
            return SendCommandWithoutData(_USB_COMMAND_GET_DATA_AGAIN);
        }

        public StateInfo SendLoggerDataCompleted()
        {
            return SendCommandWithoutData(_USB_COMMAND_GET_DATA_COMPLETED);
        }

        public StateInfo SendLoggerDataError()
        {
            return SendCommandWithoutData(_USB_COMMAND_GET_DATA_ERROR);
        }

        public StateInfo ClearParamsAll()
        {
            return SendCommandWithoutData(_USB_COMMAND_CLEAR_ALL_PARAMS);
        }

        /// <summary>
        /// The 1200 ms pause follows only a successful write.
        /// </summary>
        public StateInfo ClearFlashDataAll()
        {
            StateInfo stateInfo = SendCommandWithoutData(_USB_COMMAND_CLEAR_ALL_DATA);
            if (stateInfo == StateInfo.Ok)
            {
                Thread.Sleep(1200);
            }
            return stateInfo;
        }

        public StateInfo ServiceClearFlashDataFramAll()
        {
            return SendCommandWithoutData(_USB_COMMAND_SERVICE_CLEAR_ALL);
        }

        /// <summary>
        /// Update frames sent back by the device are handled in OnUsbDataReceived only while
        /// LoggerState is FwUpdate.
        /// </summary>
        public StateInfo FwUpdate()
        {
            return SendCommandWithoutData(_USB_COMMAND_UPDATE_FW);
        }

        protected virtual void OnUsbConnected(UsbEventArgs e)
        {
            UsbConnected?.Invoke(this, e);
        }

        protected virtual void OnUsbData(UsbEventArgs e)
        {
            UsbData?.Invoke(this, e);
        }

        public void RunTaskReceive()
        {
            _usbManager.RunTaskReceive();
        }

        public void CancelTaskReceive()
        {
            _usbManager.CancelTaskReceive();
        }

        public byte[] ReadData(uint numOfBytesToRead, int timeout = 0)
        {
            return _usbManager.ReadData(numOfBytesToRead, timeout);
        }

        public void Wait(int msec)
        {
            Thread.Sleep(200);
        }

        /// <summary>
        /// Sends the settings query; only if that write succeeds does it pause and read up to 20
        /// bytes to parse one reply.
        /// </summary>
        public void TestConnection()
        {
            byte[] buffer;
            if (this.SendSettingsQuery() == StateInfo.Ok)
            {
                Wait(500);
                buffer = this.ReadData(20, 2);
                Utils.Utils.GetDataInfoStruct dataInfoStruct;
                if (ParseResponseData(buffer, out dataInfoStruct))
                {

                }
            }
        }
    }
}
