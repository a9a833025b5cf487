using System;

namespace ZenneLin
{
    /// <summary>
    /// CRC-16 (CCITT, polynomial 0x1021, MSB first)
    /// </summary>
    public class CalteviaCRC
    {
        private const UInt16 POLYNOMIAL = 0x1021;

        /// <summary>
        /// crc に初期値を渡し、data の先頭 length バイトを加えた値を crc に返す
        /// </summary>
        public void CalcurateCrc16(ref UInt16 crc, byte[] data, int length)
        {
            for (int i = 0; i < length; i++)
            {
                crc ^= (UInt16)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (UInt16)((crc << 1) ^ POLYNOMIAL) : (UInt16)(crc << 1);
                }
            }
        }
    }
}
