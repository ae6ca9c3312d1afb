/*
 * Frames outgoing USB commands as two header bytes 0x5A 0xA5, a big-endian 16-bit length, a
 * command byte and the payload. The three-argument Build adds a big-endian CRC-32 of the payload
 * and a 16-bit chunk count, and its length field covers the payload plus those six bytes. Each
 * call allocates a new array, which Message exposes until the next call. The static Header is also
 * what the receive parsers search for.
 */
using Framework.Utils.Crc;

namespace Logger.Usb
{
    public class MessageBuilder
    {
        /// <summary>
        /// Receive parsers match this exact two-byte sequence, so it must stay equal to
        /// USB_COMMAND_HEADER_HI followed by USB_COMMAND_HEADER_LO.
        /// </summary>
        private static readonly byte[] _header = { 0x5A, 0xA5 };

        private byte[] _message;
        public byte[] Message => _message;
        /// <summary>
        /// Two header bytes, two length bytes and one command byte.
        /// </summary>
        private const byte _USB_COMMAND_LOGGER_HEADER_LENGTH = 5;
        private const byte USB_COMMAND_HEADER_HI = 0x5A;
        private const byte USB_COMMAND_HEADER_LO = 0xA5;

        public static byte UsbCommandHeaderHi => USB_COMMAND_HEADER_HI;
        public static byte UsbCommandHeaderLo => USB_COMMAND_HEADER_LO;
        public static byte UsbCommandLoggerHeaderLength => _USB_COMMAND_LOGGER_HEADER_LENGTH;
        public static byte[] Header => _header;


        private const byte _USB_COMMAND_UPDATE_HEADER_LENGTH = 5;
        private const byte _USB_COMMAND_CRC_LENGTH = 4;
        private const byte _USB_COMMAND_CHUNK_COUNT = 2;

        private Crc32 _crc;

        public MessageBuilder()
        {
            this._crc = new Crc32();
        }

        /// <summary>
        /// Example: command 0x10 with payload {1,2,3} gives 8 bytes 5A A5 00 03 10 01 02 03.
        /// Payload bytes above 65535 are still copied, but the length field keeps only the low 16
        /// bits.
        /// </summary>
        public byte[] Build(byte command, byte[] message)
        {
            int i = 0;
            this._message = new byte[_USB_COMMAND_LOGGER_HEADER_LENGTH + message.Length];

            // header
            this._message[i++] = USB_COMMAND_HEADER_HI;
            this._message[i++] = USB_COMMAND_HEADER_LO;

            this._message[i++] = (byte)((message.Length & 0xFF00) >> 8);
            this._message[i++] = (byte)(message.Length & 0x00FF);
            this._message[i++] = command;

            foreach (byte b in message)
            {

                this._message[i++] = b;
            }
            return this._message;
        }

        public byte[] Build(byte command, byte[] message, int chunkCount)
        {
            int i = 0;

            uint crc = 0;
            // Example: a 1024-byte chunk gives 1024+4+2 = 1030 (0x0406), so the frame is 1035
            // bytes. A null payload gives 6, with CRC 0.
            ushort totalLength = (ushort)((message == null ? 0 : message.Length) + _USB_COMMAND_CRC_LENGTH + _USB_COMMAND_CHUNK_COUNT);
            if (message != null)
                crc = this._crc.GetCrc32b(0, message, message.Length);

            this._message = new byte[_USB_COMMAND_UPDATE_HEADER_LENGTH+totalLength];

            // header
            this._message[i++] = USB_COMMAND_HEADER_HI;
            this._message[i++] = USB_COMMAND_HEADER_LO;

            this._message[i++] = (byte)((totalLength & 0xFF00) >> 8);
            this._message[i++] = (byte)(totalLength & 0x00FF);

            this._message[i++] = command;
            // CRC
            this._message[i++] = (byte)((crc & 0xFF000000) >> 24);
            this._message[i++] = (byte)((crc & 0x00FF0000) >> 16);
            this._message[i++] = (byte)((crc & 0x0000FF00) >> 8);
            this._message[i++] = (byte)(crc & 0x000000FF);

            // chunk
            this._message[i++] = (byte)((chunkCount & 0xFF00) >> 8);
            this._message[i++] = (byte)(chunkCount & 0x00FF);

            if (message != null && message.Length > 0)
            {
                foreach (byte b in message)
                {
                    this._message[i++] = b;
                }
            }
            return this._message;

        }
    }
}
