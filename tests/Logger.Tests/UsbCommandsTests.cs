/*
 * Drives UsbCommands through settings commands, address and settings queries, data download and
 * firmware update, and checks the frame parser and CRC-32 on their own. Each test gets a new,
 * initialized UsbCommands. Replies are read synchronously through Reply, or for download and
 * update from UsbData events gathered in a BlockingCollection with 5-second timeouts. Environment
 * variables are process-wide, so each one a test sets is cleared in finally, as is LoggerState.
 * UsbDeviceDetectTests points the USB watcher at a temporary folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Framework.Utils.Crc;
using Logger.Usb;
using Logger.Usb.Dto;
using Logger.Usb.Enums;
using Logger.Usb.Utils.Utils;
using Xunit;

namespace Logger.Tests
{
    /// <summary>
    /// UsbCommands as the program drives it, against the stand-in driver and logger device.
    /// </summary>
    [Collection("Device")]
    public class UsbCommandsTests
    {
        private readonly UsbCommands _usb = new UsbCommands();

        /// <summary>
        /// xUnit creates the class anew for every test, so Init runs before each one.
        /// </summary>
        public UsbCommandsTests()
        {
            _usb.Init();
            Assert.True(_usb.UsbInitialized);
        }

        /// <summary>
        /// Waits 500 ms for the answer, then reads and parses one response frame; a frame that does
        /// not parse fails the calling test.
        /// </summary>
        private GetDataInfoStruct Reply()
        {
            _usb.Wait(500);
            Assert.True(_usb.ParseResponseData(_usb.ReadData(20, 2), out GetDataInfoStruct info));
            return info;
        }

        [Fact]
        public void Crc32_GivesTheStandardCheckValue()
        {
            // 0xCBF43926 is the widely used CRC-32 check value for the ASCII digits 1 to 9.
            Assert.Equal(0xCBF43926u, new Crc32().GetCrc32b(0, Encoding.ASCII.GetBytes("123456789"), 9));
        }

        [Fact]
        public void ParseDataSaveToQueue_JoinsAFrameSplitAcrossTwoReads_AndTakesAFrameWithNoPayload()
        {
            // Header 5A A5, length 00 03, command 0x51: three payload bytes are due but only 0x0A
            // came, so the parser returns false. The next read of 0B 0C completes the payload.
            Assert.False(_usb.ParseDataSaveToQueue(new byte[] { 0x5A, 0xA5, 0x00, 0x03, 0x51, 0x0A }, out _));
            Assert.True(_usb.ParseDataSaveToQueue(new byte[] { 0x0B, 0x0C }, out GetDataInfoStruct info));
            Assert.Equal(0x51, info.Command);
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, info.Data);

            // Length 00 00 gives a frame of header and command only, returned with an empty Data
            // array.
            Assert.True(_usb.ParseDataSaveToQueue(new byte[] { 0x5A, 0xA5, 0x00, 0x00, 0x05 }, out info));
            Assert.Equal(0x05, info.Command);
            Assert.Empty(info.Data);
        }

        [Fact]
        public void SettingsCommands_AreAnsweredOk()
        {
            var sensor = new SensorDto { Ident = 5, Address = "1", Params = new List<ParamDto> { new ParamDto { Polynom = 0, StatFunc = 1, Active = 1, Send = 1 } } };
            Assert.Equal(StateInfo.Ok, _usb.SensorAddAll(new List<SensorDto> { sensor }));
            Assert.Equal(StateInfo.Ok, _usb.PolynomAddAll(new List<PolynomDto> { new PolynomDto { A1 = 1 } }));
            Assert.Equal(StateInfo.Ok, _usb.SendIntervals(15, 4, 2));
            Assert.Equal(StateInfo.Ok, _usb.SetTime());
            Assert.Equal(StateInfo.Ok, _usb.ResponseInfo(out string message));
            Assert.Contains("úspěšně", message);

            // A logger unplugged before the user's click: the command fails, it does not throw.
            Environment.SetEnvironmentVariable("LOGGER_STUB_DEVICE", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            try
            {
                // LOGGER_STUB_DEVICE now names a path that does not exist, so the command must
                // return Error.
                Assert.Equal(StateInfo.Error, _usb.ClearParamsAll());
            }
            finally
            {
                Environment.SetEnvironmentVariable("LOGGER_STUB_DEVICE", null);
            }
        }

        [Fact]
        public void SensorAddress_IsReadAndChangedOnlyFromTheRightOldAddress()
        {
            Assert.Equal(StateInfo.Ok, _usb.SendAddressQuery());
            char address = (char)Reply().Data[0];
            // The target differs from the current address whichever of '7' or '8' the device
            // holds.
            char other = address == '7' ? '8' : '7';

            // Asking a sensor to move from an address it does not have is refused: the reply byte
            // is neither letter nor digit. From the right old address the change holds, and a new
            // query confirms it.
            Assert.Equal(StateInfo.Ok, _usb.SendChangeAddressCommand(other, '3'));
            Assert.False(char.IsLetterOrDigit((char)Reply().Data[0]));

            Assert.Equal(StateInfo.Ok, _usb.SendChangeAddressCommand(address, other));
            Assert.Equal(other, (char)Reply().Data[0]);
            _usb.SendAddressQuery();
            Assert.Equal(other, (char)Reply().Data[0]);
        }

        [Fact]
        public void SettingsQuery_AnswersBatteryVoltageAndFirmware()
        {
            Assert.Equal(StateInfo.Ok, _usb.SendSettingsQuery());
            GetDataInfoStruct info = Reply();
            Assert.Equal(0x70, info.Command);
            // Data starts with two big-endian 16-bit values, high byte first, followed by further
            // bytes.
            Assert.Equal(35000, (info.Data[0] << 8) | info.Data[1]);
            Assert.Equal(32768, (info.Data[2] << 8) | info.Data[3]);
            Assert.True(info.Data.Length > 4);
        }

        [Fact]
        public void DataDownload_DeliversTheFlashInCheckedChunks()
        {
            byte[] flash = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();
            string flashFile = Path.GetTempFileName();
            File.WriteAllBytes(flashFile, flash);
            Environment.SetEnvironmentVariable("LOGGER_STUB_FLASH", flashFile);
            var events = new BlockingCollection<UsbEventArgs>();
            _usb.UsbData += (s, e) => events.Add((UsbEventArgs)e);
            var received = new List<byte>();
            // One UsbDataInfo checks every chunk. Its Data, CrcChunk and DataSegment are set from
            // the event, and DataSegmentCount counts the chunks accepted, up to MaxChunks from the
            // Start event.
            var check = new UsbDataInfo();
            try
            {
                _usb.InitDataDownload();
                _usb.GetLoggerDataAll();
                Assert.True(events.TryTake(out UsbEventArgs start, 5000));
                Assert.Equal(UsbState.Start, start.State);
                // Each GetLoggerDataNext must bring one chunk within 5 seconds that passes the CRC
                // and integrity check before its bytes are kept. The 2500 bytes must come as three
                // chunks that join to the original.
                while (check.DataSegmentCount < start.MaxChunks)
                {
                    _usb.GetLoggerDataNext();
                    Assert.True(events.TryTake(out UsbEventArgs chunk, 5000));
                    check.Data = chunk.Data;
                    check.CrcChunk = chunk.Crc;
                    check.DataSegment = chunk.ChunkNumber;
                    Assert.True(check.TestCrcAndIntegrity(check));
                    check.DataSegmentCount++;
                    received.AddRange(chunk.Data);
                }
                // A request past the last chunk is answered with the error command, which ends the
                // download; DeinitDataDownload then cancels the receive task once more.
                _usb.GetLoggerDataNext();
                Assert.True(events.TryTake(out UsbEventArgs end, 5000));
                Assert.Equal(UsbState.Error, end.State);
                _usb.DeinitDataDownload();
            }
            finally
            {
                _usb.LoggerState = LoggerState.None;
                Environment.SetEnvironmentVariable("LOGGER_STUB_FLASH", null);
                File.Delete(flashFile);
            }
            Assert.Equal(3, check.DataSegmentCount);
            Assert.Equal(flash, received.ToArray());
        }

        [Fact]
        public void FirmwareUpdate_SendsTheWholeImage()
        {
            // The device writes what it receives to the file named by LOGGER_STUB_FIRMWARE, and
            // that file is then compared byte for byte with the image.
            byte[] image = Enumerable.Range(0, 2500).Select(i => (byte)(i * 3)).ToArray();
            string imageFile = Path.GetTempFileName();
            string written = Path.GetTempFileName();
            File.WriteAllBytes(imageFile, image);
            Environment.SetEnvironmentVariable("LOGGER_STUB_FIRMWARE", written);
            var states = new BlockingCollection<UsbState>();
            _usb.UsbData += (s, e) => states.Add(((UsbEventArgs)e).State);
            try
            {
                _usb.UpdateFwFile = imageFile;
                _usb.InitUpdate();
                _usb.LoggerState = LoggerState.FwUpdate;
                _usb.FwUpdate();
                _usb.RunTaskReceive();
                var seen = new List<UsbState>();
                // Collects states until Completed. A 5-second silence ends the loop early, and the
                // comparison with Start plus three InProgress then fails.
                while (states.TryTake(out UsbState state, 5000) && state != UsbState.Completed)
                {
                    seen.Add(state);
                }
                Assert.Equal(new List<UsbState> { UsbState.Start, UsbState.InProgress, UsbState.InProgress, UsbState.InProgress }, seen);
                Assert.Equal(image, File.ReadAllBytes(written));
            }
            finally
            {
                _usb.LoggerState = LoggerState.None;
                Environment.SetEnvironmentVariable("LOGGER_STUB_FIRMWARE", null);
                File.Delete(imageFile);
                File.Delete(written);
            }
        }
    }

    public class UsbDeviceDetectTests
    {
        [Fact]
        public void PluggingAndUnplugging_RaiseTheirEvents()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // The watcher reads USB_DEVICES when started and counts changes from the entries
            // present then, so the variable points at the empty folder before UsbDeviceDetect is
            // created.
            Environment.SetEnvironmentVariable("USB_DEVICES", folder);
            var added = new ManualResetEventSlim();
            var removed = new ManualResetEventSlim();
            var detect = new UsbDeviceDetect();
            detect.UsbAdded += (s, e) => added.Set();
            detect.UsbRemoved += (s, e) => removed.Set();
            try
            {
                File.WriteAllText(Path.Combine(folder, "1-1"), "");
                // Changes are found by polling, so the waits allow 8 seconds; removed must still
                // be unset after the add.
                Assert.True(added.Wait(8000));
                Assert.False(removed.IsSet);
                File.Delete(Path.Combine(folder, "1-1"));
                Assert.True(removed.Wait(8000));
            }
            finally
            {
                Environment.SetEnvironmentVariable("USB_DEVICES", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
