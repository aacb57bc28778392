/*
 * Reads and writes values inside byte arrays in big-endian order, with the most significant byte
 * at the lower offset. It handles single bits, bit fields within one byte or one 16-bit word,
 * 8/16/32-bit integers, byte-per-char strings and block headers. The bit-field writers do a
 * read-modify-write, so bits outside the target field keep their values. CustomTInfoStructPN
 * properties and the IOInfoForCPU data record are built on these helpers.
 */
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using System;

namespace Evvaza.BusinessLogic.PNDriver.HSP
{
    // ------------------------------------------------------------------------
    // @brief Helper-Class to convert bits, bytes, words to the right place
    // ------------------------------------------------------------------------
    internal static class CustomTransformator
    {
        /// <summary>
        /// Same header with block version 1.0.
        /// </summary>
        public static void WriteHeader(byte[] arr, ushort blockType, ushort blockLength)
        {
            WriteHeader(arr, blockType, blockLength, 1, 0);
        }

        /// <summary>
        /// Header layout: bytes 0-1 block type, 2-3 block length, 4 version high, 5 version low.
        /// The array therefore needs at least 6 bytes, or the byte writes go out of range.
        /// </summary>
        public static void WriteHeader(byte[] arr, ushort blockType, ushort blockLength, byte blockVersionHigh, byte blockVersionLow)
        {
            Write16(arr, 0, blockType);
            Write16(arr, 2, blockLength);
            Write8(arr, 4, blockVersionHigh);
            Write8(arr, 5, blockVersionLow);
        }

        /// <summary>
        /// The stored length excludes the 4 bytes of type and length, e.g. arrayLength 20 gives a
        /// header length of 16.
        /// </summary>
        public static byte[] CreateArrayWithHeader(ushort blockType, ushort arrayLength)
        {
            if (arrayLength <= 4) // minimum size of array is 5 bytes (because of header bytes)
                throw new System.ArgumentOutOfRangeException("arrayLength", "Array must have a size of at least 5");

            byte[] buffer = new byte[arrayLength];
            CustomTransformator.WriteHeader(buffer, blockType, (ushort)(arrayLength - 4));

            return buffer;
        }

        /// <summary>
        /// Sets or clears one bit and leaves the rest of the byte intact, e.g. bitOffset 3, val 1
        /// turns 0xF0 into 0xF8.
        /// </summary>
        public static void WriteBit(byte[] arr, int byteOffset, int bitOffset, int val)
        {
            if (bitOffset < 0 || bitOffset > 7)
            {
                throw new System.ArgumentOutOfRangeException("bitOffset", "Bit offset must be in range 0..7");
            }

            if (val < 0 || val > 1)
            {
                throw new System.ArgumentOutOfRangeException("val", "Value must be 0 or 1");
            }

            // calculate bit value from bit offset
            int bit = (1 << bitOffset);

            // convert val to input format
            val <<= bitOffset;

            // mask input value
            val &= bit;

            // clear bit in data stream
            arr[byteOffset] &= (byte)(~bit);
            // write value to data stream
            arr[byteOffset] |= (byte)val;
        }

        /// <summary>
        /// The field mask is (1 &lt;&lt; bitLength) - 1. A value wider than the field raises
        /// ConfigException rather than being cut. Example: bitOffset 4, bitLength 4, val 5 gives
        /// mask 0xF0 and 0x50, so byte 0x0A becomes 0x5A.
        /// </summary>
        public static void WriteBitfieldBased8(byte[] arr, int byteOffset, int bitOffset, int bitLength, int val)
        {
            if (bitOffset < 0 || bitOffset > 7)
            {
                throw new System.ArgumentOutOfRangeException("bitOffset", "Bit offset must be in range 0..7");
            }

            if (val < 0 || val > 255)
            {
                throw new System.ArgumentOutOfRangeException("val", "Value must be in range 0..255");
            }

            int bit = (1 << bitLength) - 1;

            if ((val & ~bit) != 0)
            {
                // If the specified value is not compliant to the specified length, we get the exception here.
                // If you get this exception while writing Telegram39x data, please check your 
                // OM DLL versions if they really support all the values you specified.
                throw new ConfigException("Invalid value for 'bitLength'.");
            }

            bit <<= bitOffset;

            val <<= bitOffset;

            val &= bit;

            arr[byteOffset] &= (byte)(~bit);

            arr[byteOffset] |= (byte)val;
        }

        /// <summary>
        /// Works on the big-endian word at byteOffset and byteOffset+1, so bit 0 is the low bit of
        /// the second byte. Example: iosystemnr (offset 11, length 4) = 3 gives mask 0x7800 and
        /// value 0x1800; word 0x0005 becomes 0x1805, stored as 0x18 0x05.
        /// </summary>
        public static void WriteBitfieldBased16(byte[] arr, int byteOffset, int bitOffset, int bitLength, int val)
        {
            if (bitOffset > 15)
            {
                throw new System.ArgumentOutOfRangeException("bitOffset", "bitOffset must be < 16");
            }

            if (bitOffset + bitLength > 16)
            {
                throw new System.ArgumentOutOfRangeException("bitLength", "bitOffset + bitLength must be <= 16.");
            }

            if (byteOffset >= (arr.Length - 1))
            {
                throw new System.ArgumentOutOfRangeException("byteOffset", "byteOffset must be < arr.Length-1");
            }

            // Negative values sign-extend into the upper bits here, so they are rejected as well
            // as anything above 0xFFFF.
            if ((val & 0xFFFF0000) != 0)
            {
                // If the specified value is not compliant to the specified length, we get the exception here.
                // If you get this exception while writing Telegram39x data, please check your 
                // OM DLL versions if they really support all the values you specified.
                throw new ConfigException("WriteBitfieldBased16: Invalid value");
            }

            int bit = (1 << bitLength) - 1;

            if ((val & ~bit) != 0)
            {
                // If the specified value is not compliant to the specified length, we get the exception here.
                // If you get this exception while writing Telegram39x data, please check your 
                // OM DLL versions if they really support all the values you specified.
                throw new ConfigException("Invalid value for 'bitLength'.");
            }

            bit <<= bitOffset;

            val <<= bitOffset;

            val &= bit;

            // Read-modify-write keeps neighbouring fields, such as stationnumber in the low 11
            // bits, unchanged.
            int rd = CustomTransformator.Read16(arr, byteOffset);

            rd &= ~bit;
            rd |= val;

            ushort wr = (ushort)rd;
            CustomTransformator.Write16(arr, byteOffset, wr);
        }

        public static void Write8(byte[] arr, int byteOffset, byte val)
        {
            arr[byteOffset] = val;
        }

        /// <summary>
        /// Keeps only the low 8 bits, e.g. 0x1FF is stored as 0xFF.
        /// </summary>
        public static void Write8(byte[] arr, int byteOffset, int val)
        {
            arr[byteOffset] = (byte)val;
        }

        /// <summary>
        /// Most significant byte first: 0x1234 is stored as 0x12 then 0x34. The check guarantees
        /// that both bytes fit.
        /// </summary>
        public static void Write16(byte[] arr, int byteOffset, ushort val)
        {
            if (byteOffset >= (arr.Length - 1))
            {
                throw new System.ArgumentOutOfRangeException("byteOffset", "byteOffset must be < arr.Length-1");
            }

            byte t1 = (byte)(val & 0xFF);
            byte t2 = (byte)((val & 0xFF00) >> 8);

            arr[byteOffset] = t2;
            arr[byteOffset + 1] = t1;
        }

        /// <summary>
        /// Four bytes, most significant first: 1 is stored as 00 00 00 01, as in the IOInfoForCPU
        /// header.
        /// </summary>
        public static void Write32(byte[] arr, int byteOffset, uint val)
        {
            if (byteOffset >= (arr.Length - 3))
            {
                throw new System.ArgumentOutOfRangeException("byteOffset", "byteOffset must be < arr.Length-3");
            }

            arr[byteOffset + 3] = (byte)(val & 0xFF);
            arr[byteOffset + 2] = (byte)((val >> 8) & 0xFF);
            arr[byteOffset + 1] = (byte)((val & 0x00FF0000) >> 16);
            arr[byteOffset] = (byte)((val & 0xFF000000) >> 24);
        }

        /// <summary>
        /// Not a multi-byte integer write: each of the alignment bytes gets the low byte of val,
        /// e.g. 0x0102 with alignment 2 gives 02 02.
        /// </summary>
        public static void Write(byte[] arr, int byteOffset, int alignment, ushort val)
        {
            for (int i = 0; i < alignment; i++)
            {
                arr[byteOffset + i] = (byte)val;
            }
        }

        /// <summary>
        /// One byte per character. Convert.ToByte throws OverflowException for characters above
        /// 255, and the offset check makes sure the whole string fits.
        /// </summary>
        public static void WriteStringToBytes(byte[] arr, int byteOffset, string val)
        {
            if (byteOffset > (arr.Length - val.Length))
            {
                throw new System.ArgumentOutOfRangeException("byteOffset", "byteOffset must be > arr.Length-val.Length");
            }

            for (int i = 0; i < val.Length; i++)
            {
                arr[byteOffset + i] = Convert.ToByte(val[i]);
            }
        }

        /// <summary>
        /// Returns 0 or 1.
        /// </summary>
        public static int ReadBit(byte[] arr, int byteOffset, int bitOffset)
        {
            if (bitOffset < 0 || bitOffset > 7)
            {
                throw new System.ArgumentOutOfRangeException("bitOffset", "Bit offset must be in range 0..7");
            }

            return ((int)arr[byteOffset] >> bitOffset) & 0x01;
        }

        /// <summary>
        /// Example: byte 0x5A with bitOffset 4 and bitLength 4 gives mask 0xF0 and the result 5.
        /// </summary>
        public static byte ReadBitfieldBased8(byte[] arr, int byteOffset, int bitOffset, int bitLength)
        {
            if (bitOffset + bitLength > 8)
            {
                throw new System.ArgumentException("bitOffset + bitLength must be <= 8");
            }

            int bit = 1 << bitLength;
            bit--;
            bit <<= bitOffset;

            int rd = arr[byteOffset];

            return (byte)((rd & bit) >> bitOffset);
        }

        /// <summary>
        /// Reverse of WriteBitfieldBased16, e.g. bytes 0x18 0x05 with bitOffset 11 and bitLength 4
        /// give 3.
        /// </summary>
        public static ushort ReadBitfieldBased16(byte[] arr, int byteOffset, int bitOffset, int bitLength)
        {
            if (bitOffset + bitLength > 16)
            {
                throw new System.ArgumentException("bitOffset + bitLength must be <= 16");
            }

            int bit = 1 << bitLength;
            bit--;
            bit <<= bitOffset;

            int rd = CustomTransformator.Read16(arr, byteOffset);

            return (ushort)((rd & bit) >> bitOffset);
        }

        public static uint ReadBitfieldBased32(byte[] arr, int byteOffset, int bitOffset, int bitLength)
        {
            if (bitOffset + bitLength > 32)
            {
                throw new System.ArgumentException("bitOffset + bitLength must be <= 32");
            }

            // A length of 32 is special-cased because C# masks a uint shift count to 5 bits. The
            // shift 1 << 32 would yield 1, and the mask would become 0.
            uint bit = bitLength >= 32 ? uint.MaxValue : ((uint)1 << bitLength) - 1;
            bit <<= bitOffset;

            uint rd = CustomTransformator.Read32(arr, byteOffset);

            return (uint)((rd & bit) >> bitOffset);
        }

        public static byte Read8(byte[] arr, int byteOffset)
        {
            return arr[byteOffset];
        }

        /// <summary>
        /// Reverse of Write16; only normal array indexing guards the bounds.
        /// </summary>
        public static ushort Read16(byte[] arr, int byteOffset)
        {
            int t1 = arr[byteOffset];
            int t2 = arr[byteOffset + 1];

            return (ushort)((t1 << 8) + t2);
        }

        public static uint Read32(byte[] arr, int byteOffset)
        {
            uint t1 = arr[byteOffset];
            uint t2 = arr[byteOffset + 1];
            uint t3 = arr[byteOffset + 2];
            uint t4 = arr[byteOffset + 3];

            return (uint)((t1 << 24) + (t2 << 16) + (t3 << 8) + t4);
        }

        /// <summary>
        /// Reverse of WriteStringToBytes: each byte becomes the char with the same code, 0 to 255.
        /// </summary>
        public static string ReadBytesToString(byte[] arr, int byteOffset, int length)
        {
            char[] helper = new char[length];

            for (int i = 0; i < length; i++)
            {
                helper[i] = Convert.ToChar(arr[byteOffset + i]);
            }

            return new string(helper);
        }

        /// <summary>
        /// Alignments 1 and 2 return the plain value. Alignment 3 places the three bytes in the
        /// upper 24 bits, e.g. 01 02 03 gives 0x01020300. Any other alignment returns 0.
        /// </summary>
        public static int Read(byte[] arr, int byteOffset, int alignment)
        {
            int val = 0;

            switch (alignment)
            {
                case 1:
                    val = (int)CustomTransformator.Read8(arr, byteOffset);
                    break;

                case 2:
                    val = (int)CustomTransformator.Read16(arr, byteOffset);
                    break;

                case 3:
                    int t1 = arr[byteOffset];
                    int t2 = arr[byteOffset + 1];
                    int t3 = arr[byteOffset + 2];

                    val = (t1 << 24) + (t2 << 16) + (t3 << 8);
                    break;
            }

            return val;
        }
    } // end of the class CustomTransformator
} // end of the namespace Evvaza.BusinessLogic.PNDriver.HSP
