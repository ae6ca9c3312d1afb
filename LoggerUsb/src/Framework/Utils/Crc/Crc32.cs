namespace Framework.Utils.Crc
{
    /// <summary>
    /// The standard CRC-32 (reflected, polynomial 0xEDB88320), as zlib's crc32 computes it; a crc
    /// of 0 starts a new sum, a previous result continues it.
    /// </summary>
    public class Crc32
    {
        private static readonly uint[] _table = CreateTable();

        private static uint[] CreateTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }

        public uint GetCrc32b(uint crc, byte[] data, int length)
        {
            crc = ~crc;
            for (int i = 0; i < length; i++)
            {
                crc = _table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            }
            return ~crc;
        }
    }
}
