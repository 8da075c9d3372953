#region using
//system
#endregion
namespace Ralnevan.Communication.Protocol
{
    public class Crc16
    {
        const ushort polynomial = 0x1021;
        /// <summary>
        /// For each byte value 0 to 255, the remainder produced by running its 8 bits through the
        /// right-shifting loop below.
        /// </summary>
        ushort[] table = new ushort[256];

        public Crc16()
        {
            for (uint i = 0U; i < this.table.Length; ++i)
            {
                ushort value = 0;
                ushort temp = (ushort)i;
                for (byte j = 0; j < 8U; ++j)
                {
                    if (((value ^ temp) & 0x0001) != 0)
                        value = (ushort)((value >> 1) ^ polynomial);
                    else
                        value >>= 1;
                    temp >>= 1;
                }
                this.table[i] = value;
            }
        }

        public int ComputeChecksum(byte[] bytes)
        {
            int xorTmp = 0;
            
            for (int i = 0; i < bytes.Length; ++i)
            {
                // The low byte of the running value XOR the input byte picks the table entry, then
                // the value shifts right 8; an empty array returns 0.
                byte index = (byte)(xorTmp ^ bytes[i]);
                xorTmp = (ushort)((xorTmp >> 8) ^ table[index]);
            }
            return xorTmp;

        }

        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            int crc = ComputeChecksum(bytes);
            byte[] ret = new byte[2];
            // High byte first: crc 0x1234 gives {0x12, 0x34}.
            ret[0] = (byte)(crc >> 8); //MSB
            ret[1] = (byte)(crc & 255);//LSB
            return ret;
        }

    }
}
