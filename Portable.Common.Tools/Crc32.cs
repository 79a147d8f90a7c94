namespace Portable.Common.ErrorChecking
{
    /// <summary>
    /// CRC-32 over the reflected polynomial 0xEDB88320, table driven. The caller gives the seed
    /// (0xFFFFFFFF for a new packet); no final xor is applied.
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] Table = CreateTable();

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                var c = n;
                for (var k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }

        public static uint calculate_crc32(uint crc, ref byte[] buffer, int offset, int length)
        {
            for (var i = offset; i < offset + length; i++)
            {
                crc = Table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
            }
            return crc;
        }
    }
}
