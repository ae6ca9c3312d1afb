/*
 * Value type grouping a command code, a length and a raw byte payload.
 */
namespace Logger.Usb.Utils.Utils
{
    public struct GetDataInfoStruct
    {
        public int Command;
        public int DataLength;
        public byte[] Data;
    }
}
