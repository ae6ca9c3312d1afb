// Stand-in for the SDI-12 logger on the far side of the FTDI chip (see FTDI.cs). It answers the
// frames UsbCommands sends (0x5A 0xA5, 16-bit big-endian length, command byte, payload) with frames
// of the same form; the firmware update's requests carry no payload. Environment variables:
//   LOGGER_STUB_DEVICE          plugged in while this file exists (always when unset)
//   LOGGER_STUB_FLASH           file whose bytes are the logger's data flash (none: empty)
//   LOGGER_STUB_FIRMWARE        file that a finished firmware update writes its image to
//   LOGGER_STUB_BATTERY         battery raw value of the settings query (default 35000)
//   LOGGER_STUB_VOLTAGE         voltage raw value of the settings query (default 32768)
//   LOGGER_STUB_SENSOR_ADDRESS  address of the one sensor on the bus (default 0)
namespace FTD2XX_NET
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;

    internal class LoggerDevice
    {
        public const string Description = "SDI12 Logger";
        private const int _CHUNK_LENGTH = 1024;
        private const string _FIRMWARE_VERSION = "1.0.0";

        public static readonly LoggerDevice Instance = new LoggerDevice();

        private readonly object _lock = new object();
        private readonly List<byte> _rx = new List<byte>();
        private readonly List<byte> _input = new List<byte>();
        private EventWaitHandle _rxEvent;
        private char _sensorAddress = Setting("LOGGER_STUB_SENSOR_ADDRESS", "0")[0];

        // data download
        private byte[] _flash = new byte[0];
        private int _chunkCount;
        private int _nextChunk;

        // firmware update
        private bool _updating;
        private int _blockCount;
        private int _nextBlock;
        private MemoryStream _image;

        public static bool Plugged
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("LOGGER_STUB_DEVICE");
                return string.IsNullOrEmpty(file) || File.Exists(file);
            }
        }

        public int Available
        {
            get { lock (_rx) return _rx.Count; }
        }

        public void Purge()
        {
            lock (_rx) _rx.Clear();
        }

        public int Read(byte[] buffer, int count)
        {
            lock (_rx)
            {
                int n = Math.Min(Math.Min(count, buffer.Length), _rx.Count);
                _rx.CopyTo(0, buffer, 0, n);
                _rx.RemoveRange(0, n);
                return n;
            }
        }

        public void Notify(EventWaitHandle handle)
        {
            lock (_rx)
            {
                _rxEvent = handle;
                if (_rx.Count > 0)
                {
                    handle.Set();
                }
            }
        }

        /// <summary>
        /// Takes bytes written by the program and handles each whole frame in them; a part frame
        /// waits for the rest.
        /// </summary>
        public void Receive(byte[] data, int length)
        {
            lock (_lock)
            {
                for (int i = 0; i < length; i++)
                {
                    _input.Add(data[i]);
                }
                int start;
                while ((start = FindHeader()) > -1 && _input.Count >= start + 5)
                {
                    int payloadLength = (_input[start + 2] << 8) | _input[start + 3];
                    if (_input.Count < start + 5 + payloadLength)
                    {
                        break;
                    }
                    byte command = _input[start + 4];
                    byte[] payload = _input.GetRange(start + 5, payloadLength).ToArray();
                    _input.RemoveRange(0, start + 5 + payloadLength);
                    Handle(command, payload);
                }
            }
        }

        private int FindHeader()
        {
            for (int i = 0; i + 1 < _input.Count; i++)
            {
                if (_input[i] == 0x5A && _input[i + 1] == 0xA5)
                {
                    return i;
                }
            }
            return -1;
        }

        private void Handle(byte command, byte[] payload)
        {
            switch (command)
            {
                case 0x01:
                    Reply(command, new[] { (byte)_sensorAddress });
                    break;
                case 0x02:
                    if (_updating)
                    {
                        FirmwareBlock(payload);
                    }
                    else
                    {
                        ChangeAddress(payload);
                    }
                    break;
                case 0x04:
                    if (_updating && payload.Length >= 6)
                    {
                        _blockCount = (payload[4] << 8) | payload[5];
                        _nextBlock = 1;
                        Reply(0x02, new byte[0]);
                    }
                    break;
                case 0x10:
                    Answer(command, payload.Length >= 3 && payload.Length == 3 + 2 * payload[2]);
                    break;
                case 0x20:
                    Answer(command, payload.Length == 16);
                    break;
                case 0x30:
                case 0x31:
                    Answer(command, payload.Length == 1);
                    break;
                case 0x40:
                case 0x42:
                    Answer(command, payload.Length == 6);
                    break;
                case 0x45:
                    Answer(command, payload.Length == 0);
                    break;
                case 0x46:
                    string flashFile = Environment.GetEnvironmentVariable("LOGGER_STUB_FLASH");
                    if (payload.Length == 0 && !string.IsNullOrEmpty(flashFile))
                    {
                        File.WriteAllBytes(flashFile, new byte[0]);
                    }
                    Answer(command, payload.Length == 0);
                    break;
                case 0x50:
                    StartDownload();
                    break;
                case 0x51:
                    SendChunk(_nextChunk++);
                    break;
                case 0x52:
                    SendChunk(_nextChunk - 1);
                    break;
                case 0x54:
                case 0x55:
                    _chunkCount = 0;
                    break;
                case 0x70:
                    SettingsInfo();
                    break;
                case 0xFA:
                    _updating = true;
                    _image = new MemoryStream();
                    Reply(0x01, new byte[0]);
                    break;
                default:
                    Reply(command, Encoding.ASCII.GetBytes("Unknown"));
                    break;
            }
        }

        private void Answer(byte command, bool ok)
        {
            Reply(command, Encoding.ASCII.GetBytes(ok ? "OK" : "Error"));
        }

        private void ChangeAddress(byte[] payload)
        {
            if (payload.Length == 2 && payload[0] == _sensorAddress)
            {
                _sensorAddress = (char)payload[1];
                Reply(0x02, new[] { payload[1] });
            }
            else
            {
                Reply(0x02, new[] { (byte)'?' });
            }
        }

        private void SettingsInfo()
        {
            int battery = int.Parse(Setting("LOGGER_STUB_BATTERY", "35000"));
            int voltage = int.Parse(Setting("LOGGER_STUB_VOLTAGE", "32768"));
            List<byte> payload = new List<byte> { (byte)(battery >> 8), (byte)battery, (byte)(voltage >> 8), (byte)voltage };
            payload.AddRange(Encoding.ASCII.GetBytes(_FIRMWARE_VERSION));
            Reply(0x70, payload.ToArray());
        }

        private void StartDownload()
        {
            string file = Environment.GetEnvironmentVariable("LOGGER_STUB_FLASH");
            _flash = !string.IsNullOrEmpty(file) && File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
            _chunkCount = (_flash.Length + _CHUNK_LENGTH - 1) / _CHUNK_LENGTH;
            _nextChunk = 0;
            Reply(0x53, new byte[] { 0, 0, 0, 0, (byte)(_chunkCount >> 8), (byte)_chunkCount });
        }

        /// <summary>
        /// Chunk index from 0; on the wire its number counts from 1, after the chunk's CRC32.
        /// </summary>
        private void SendChunk(int index)
        {
            if (index < 0 || index >= _chunkCount)
            {
                Reply(0x55, Encoding.ASCII.GetBytes("Error"));
                return;
            }
            int length = Math.Min(_CHUNK_LENGTH, _flash.Length - index * _CHUNK_LENGTH);
            uint crc = Crc32(_flash, index * _CHUNK_LENGTH, length);
            byte[] payload = new byte[6 + length];
            payload[0] = (byte)(crc >> 24);
            payload[1] = (byte)(crc >> 16);
            payload[2] = (byte)(crc >> 8);
            payload[3] = (byte)crc;
            payload[4] = (byte)((index + 1) >> 8);
            payload[5] = (byte)(index + 1);
            Array.Copy(_flash, index * _CHUNK_LENGTH, payload, 6, length);
            Reply(0x51, payload);
        }

        /// <summary>
        /// A block is taken only with the right CRC32 and the expected number; after the last one
        /// the image is written and the update ends.
        /// </summary>
        private void FirmwareBlock(byte[] payload)
        {
            if (payload.Length < 6)
            {
                Reply(0x03, new byte[0]);
                return;
            }
            uint crc = (uint)((payload[0] << 24) | (payload[1] << 16) | (payload[2] << 8) | payload[3]);
            int block = (payload[4] << 8) | payload[5];
            if (block != _nextBlock || crc != Crc32(payload, 6, payload.Length - 6))
            {
                Reply(0x03, new byte[0]);
                return;
            }
            _image.Write(payload, 6, payload.Length - 6);
            if (_nextBlock++ < _blockCount)
            {
                Reply(0x02, new byte[0]);
                return;
            }
            _updating = false;
            string file = Environment.GetEnvironmentVariable("LOGGER_STUB_FIRMWARE");
            if (!string.IsNullOrEmpty(file))
            {
                File.WriteAllBytes(file, _image.ToArray());
            }
            Reply(0x05, new byte[0]);
        }

        private void Reply(byte command, byte[] payload)
        {
            lock (_rx)
            {
                _rx.AddRange(new byte[] { 0x5A, 0xA5, (byte)(payload.Length >> 8), (byte)payload.Length, command });
                _rx.AddRange(payload);
                _rxEvent?.Set();
            }
        }

        private static string Setting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        private static uint Crc32(byte[] data, int offset, int count)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
                }
            }
            return ~crc;
        }
    }
}
