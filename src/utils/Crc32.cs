/*
 * Each HashCore call folds its bytes into crc one bit at a time, shifting right and XORing the
 * polynomial when the low bit is set; Initialize resets the start value and HashFinal inverts the
 * register.
 */
using System.Security.Cryptography;

namespace OTProgramTool.utils
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320), most significant byte first.
    /// </summary>
    public class Crc32 : HashAlgorithm
    {
        uint crc;

        public Crc32()
        {
            HashSizeValue = 32;
            Initialize();
        }

        public override void Initialize()
        {
            crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
            {
                crc ^= array[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
        }

        protected override byte[] HashFinal()
        {
            uint value = ~crc;
            // For the input "123456789" the value is 0xCBF43926, returned as the bytes CB F4 39
            // 26.
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
