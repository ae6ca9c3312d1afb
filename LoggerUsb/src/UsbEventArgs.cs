/*
 * Carries connection status or one parsed frame with its CRC, chunk progress and transfer state to
 * handlers.
 */
using System;
using Logger.Usb.Utils;

namespace Logger.Usb
{
    public class UsbEventArgs : EventArgs
    {
        public bool Connected { get; set; }
        public byte[] Data { get; set; }
        public Utils.Utils.GetDataInfoStruct InfoStruct { get; set; }
        public uint Crc;
        public UsbState State;
        public int ChunkNumber;
        public int MaxChunks;
    }
}
