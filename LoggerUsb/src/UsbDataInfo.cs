/*
 * Holds the fields of one received chunk together with segment counters, and checks a chunk
 * against its CRC-32. ClearDataInfo(false) resets only the per-chunk fields, while true also
 * resets the counters. TestCrcAndIntegrity requires DataSegment to be exactly DataSegmentCount + 1
 * (count 4 needs segment 5). It also requires the CRC-32 of Data to equal CrcChunk.
 */
using System;
using Framework.Utils.Crc;

namespace Logger.Usb
{
    public class UsbDataInfo
    {
        private byte[] _data;
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public int Command;
        public int DataLength;
        public int DataSegment;
        public uint CrcChunk;
        public UsbState State;

        // data validation
        public int LastDataSegment;
        public int DataSegmentCount;
        public int DataSegmentMax;

        private Crc32 _crc;

        public UsbDataInfo()
        {
            this._crc = new Crc32();
        }

        public void ClearDataInfo(bool all)
        {
            this.Command = 0;
            this.DataSegment = 0;
            this.CrcChunk = 0;
            this.DataLength = 0;
            Array.Resize(ref _data, 0);
            if (all)
            {
                this.LastDataSegment = 0;
                this.DataSegmentCount = 0;
                this.DataSegmentMax = 0;
            }
        }

        public bool TestCrcAndIntegrity(UsbDataInfo usbDataInfo)
        {
            if (usbDataInfo.DataSegmentCount + 1 != usbDataInfo.DataSegment)
                return false;

            // Uses this instance's Crc32 on the other instance's Data; a null Data throws here.
            uint crc = this._crc.GetCrc32b(0, usbDataInfo.Data, usbDataInfo.Data.Length);
            if (crc != usbDataInfo.CrcChunk)
                return false;
            return true;
        }
    }
}
