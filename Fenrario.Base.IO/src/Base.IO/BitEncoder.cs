using System;

namespace Fenrario.Base.IO
{
    /// <summary>
    /// 	Encode/decode integers using a variable number of bits in a byte array.
    /// </summary>
    public static class BitEncoder
    {
        /// <summary>
        /// 	Encode an unsigned integer into a byte array using
        /// 	the given number of its lower bits. The value bits are
        /// 	in the same order as in memory, i.e. little endianness
        /// 	is assumed.
        /// </summary>
        public static void Encode(byte[] buffer, int pos, int length, uint value)
        {
            // Bit pos maps to byte pos/8 at offset pos%8. For example, pos=13 and length=6 write
            // bits 5..7 of byte 1, then bits 0..2 of byte 2.
            int i = pos >> 3;
            int l = pos & 7; // = pos%8
            while (length > 0)
            {
                int m = Math.Min(8 - l, length);
                // Shift counts on uint use only their low 5 bits, so -m acts as 32-m and the mask
                // is m ones moved up to offset l. The XOR pair copies only the masked bits from
                // value and keeps the rest of the byte.
                buffer[i] ^= (byte) ((buffer[i] ^ (value << l)) & (uint.MaxValue >> -m << l));
                ++i;
                value >>= m;
                length -= m;
                // Every byte after the first is written from bit 0.
                l = 0;
            }
        }

        /// <summary>
        /// 	Encode an int into a byte array using
        /// 	the given number of its lower bits.
        /// </summary>
        public static void Encode(byte[] buffer, int pos, int length, int value)
        {
            Encode(buffer, pos, length, (uint) value);
        }

        /// <summary>
        /// 	Encode an unsigned 64-bit integer into a byte array using
        /// 	the given number of its lower bits. The value bits are
        /// 	in the same order as in memory, i.e. little endianness
        /// 	is assumed.
        /// </summary>
        public static void Encode(byte[] buffer, int pos, int length, ulong value)
        {
            int i = pos >> 3;
            int l = pos & 7;
            while (length > 0)
            {
                int m = Math.Min(8 - l, length);
                // On ulong the shift count keeps 6 bits, so -m acts as 64-m.
                buffer[i] ^= (byte) ((buffer[i] ^ (value << l)) & (ulong.MaxValue >> -m << l));
                ++i;
                value >>= m;
                length -= m;
                l = 0;
            }
        }

        /// <summary>
        /// 	Encode a 64-bit integer into a byte array using
        /// 	the given number of its lower bits.
        /// </summary>
        public static void Encode(byte[] buffer, int pos, int length, long value)
        {
            Encode(buffer, pos, length, (ulong) value);
        }

        /// <summary>
        /// 	Decode a signed integer from a byte array using the given
        /// 	number of its lower bits.
        /// </summary>
        public static int Decode(byte[] buffer, int pos, int length)
        {
            int val = 32 - length;
            // Shifting the field to the top and shifting back arithmetically copies its highest
            // bit into the sign. For example, length 4 with bits 1010 gives -6.
            return (int) DecodeUnsigned(buffer, pos, length) << val >> val;
        }

        /// <summary>
        /// 	Decode an unsigned integer from a byte array using the given
        /// 	number of its lower bits. The value bits are assumed to be
        /// 	ordered the same as in memory, i.e. little endianness is assumed.
        /// </summary>
        public static uint DecodeUnsigned(byte[] buffer, int pos, int length)
        {
            // shift counts the bits already read and also advances the read position, so only the
            // first byte can start at a nonzero offset.
            int shift = 0;
            uint value = 0;
            while (length > 0)
            {
                int p = pos + shift;
                int q = p & 7; // = p%8
                int n = Math.Min(8 - q, length);
                // -n acts as 32-n, keeping the n bits that start at offset q.
                value |= (uint) (((buffer[p >> 3] >> q) & (uint.MaxValue >> -n)) << shift);
                shift += n;
                length -= n;
            }
            return value;
        }

        /// <summary>
        /// 	Decode an unsigned 64-bit integer from a byte array using the given
        /// 	number of its lower bits. The value bits are assumed to be
        /// 	ordered the same as in memory, i.e. little endianness is assumed.
        /// </summary>
        public static ulong DecodeUnsignedInt64(byte[] buffer, int pos, int length)
        {
            int shift = 0;
            ulong value = 0;
            while (length > 0)
            {
                int p = pos + shift;
                int q = p & 7;
                int n = Math.Min(8 - q, length);
                // The cast to ulong comes before the shift so that bits placed at 32 and above are
                // kept.
                value |= (ulong) ((buffer[p >> 3] >> q) & (uint.MaxValue >> -n)) << shift;
                shift += n;
                length -= n;
            }
            return value;
        }

        /// <summary>
        /// 	Decode a signed 64-bit integer from a byte array using the given
        /// 	number of its lower bits.
        /// </summary>
        public static long DecodeInt64(byte[] buffer, int pos, int length)
        {
            int val = 64 - length;
            return (long) DecodeUnsignedInt64(buffer, pos, length) << val >> val;
        }

        /// <summary>
        /// 	Get the maximum signed integer that can be stored in the supplied
        /// 	number of bits
        /// </summary>
        public static int GetMaxValue(int length)
        {
            // One bit is reserved for the sign, so length 8 gives 127.
            return (int) GetMaxUnsigedValue(length - 1);
        }

        /// <summary>
        /// 	Get the maximum unsigned integer that can be stored in the supplied
        /// 	number of bits
        /// </summary>
        public static uint GetMaxUnsigedValue(int length)
        {
            // Without this check, length 0 would shift by 0 and return uint.MaxValue.
            if (length <= 0)
            {
                return 0U;
            }
            else
            {
                // For example, length 5 shifts by 27 and gives 31, while length 32 shifts by 0 and
                // gives all ones.
                return uint.MaxValue >> -length;
            }
        }
    }
}
