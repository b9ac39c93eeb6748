using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.IO
{
    /// <summary>
    /// 	Contains methods for encoding and decoding sequences of data
    /// </summary>
    public static class DeltaEncodingTool
    {
        /// <summary>
        /// Buffer growth step in bytes, also the default initial buffer length.
        /// </summary>
        private const int _growthSize = 4096;

        /// <summary>
        /// 	Encode a sequence of booleans as a 0/1 bit-sequence
        /// </summary>
        /// <param name="values">The sequence of booleans to be encoded</param>
        /// <param name="bitIx">The starting bit index for the encoding</param>
        /// <param name="bytes">The output byte array</param>
        /// <returns>A byte array containing the encoded sequence of booleans</returns>
        public static byte[] EncodeBooleanSequence(bool[] values, ref int bitIx, ref byte[] bytes)
        {
            // Reserves one bit per value. This encoder does not trim the buffer afterwards, unlike
            // the integer encoders.
            ValidateBufferSize(ref bytes, bitIx, values.Length);

            foreach (var value in values)
            {
                BitEncoder.Encode(bytes, bitIx, 1, value ? 1 : 0);
                bitIx += 1;
            }

            return bytes;
        }

        /// <summary>
        /// 	Decode a byte-array for a sequence of booleans
        /// </summary>
        /// <param name="encodedSequence">Encoded byte array</param>
        /// <param name="bitIx">Starting bit index for the decoding</param>
        /// <param name="numValues">Number of booleans to read from the byte-array</param>
        /// <returns>A list of booleans corresponding to the decoded sequence of booleans</returns>
        public static List<bool> DecodeBooleanSequence(
            byte[] encodedSequence,
            ref int bitIx,
            int numValues
        )
        {
            List<bool> decodedBooleans = new List<bool>(numValues);

            for (int i = 0; i < numValues; i++)
            {
                decodedBooleans.Add(BitEncoder.DecodeUnsigned(encodedSequence, bitIx, 1) == 1);
                bitIx += 1;
            }

            return decodedBooleans;
        }

        /// <summary>
        /// 	Encode a sequence of nullable integers using delta-encoding
        /// </summary>
        /// <param name="values">The sequence of nullable integers to be delta-encoded</param>
        /// <param name="bitIx">The starting bit index for the encoding</param>
        /// <param name="bytes">The output byte array</param>
        public static void EncodeNullableIntegerSequence(
            List<int?> values,
            ref int bitIx,
            ref byte[] bytes
        )
        {
            if (values.Count == 0)
            {
                return;
            }

            List<int> nonNullableValues = new List<int>(values.Count);
            foreach (var value in values)
            {
                // Null is stored as int.MaxValue, so a real int.MaxValue decodes back as null.
                nonNullableValues.Add(value != null ? (int) value : int.MaxValue);
            }

            EncodeIntegerSequence(nonNullableValues, ref bitIx, ref bytes);
        }

        /// <summary>
        /// 	Encode a sequence of integers using delta-encoding
        /// </summary>
        /// <param name="values">The sequence of integers to be delta-encoded</param>
        /// <param name="bitIx">The starting bit index for the encoding</param>
        /// <param name="bytes">The output byte array</param>
        public static void EncodeIntegerSequence(List<int> values, ref int bitIx, ref byte[] bytes)
        {
            if (values.Count == 0)
            {
                return;
            }

            // The first delta is taken against 0, so the first value is stored in full.
            int previousValue = 0x0;

            foreach (var value in values)
            {
                // 34 bits is the largest record: a 2-bit prefix plus a 32-bit payload.
                ValidateBufferSize(ref bytes, bitIx, 34);
                // In an unchecked context an overflowing subtraction wraps, and the decoder's
                // wrapping addition restores the value.
                int delta = value - previousValue;
                // Math.Abs(int.MinValue) throws OverflowException, so that delta is mapped to
                // int.MaxValue and lands in the 32-bit class.
                int deltaAbs = delta == int.MinValue ? Math.Abs(int.MaxValue) : Math.Abs(delta);
                // Each class must fit the delta as a signed payload: below 2^5 fits 6 bits, 2^13
                // fits 14, 2^29 fits 30. A delta of -32 (abs 32) already moves to the 14-bit
                // class. Example: delta -5 costs 2+6 = 8 bits.
                if (deltaAbs < (1 << 5))
                {
                    BitEncoder.Encode(bytes, bitIx, 2, 0U);
                    bitIx += 2;
                    BitEncoder.Encode(bytes, bitIx, 6, delta);
                    bitIx += 6;
                }
                else if (deltaAbs < (1 << 13))
                {
                    BitEncoder.Encode(bytes, bitIx, 2, 1U);
                    bitIx += 2;
                    BitEncoder.Encode(bytes, bitIx, 14, delta);
                    bitIx += 14;
                }
                else if (deltaAbs < (1 << 29))
                {
                    BitEncoder.Encode(bytes, bitIx, 2, 2U);
                    bitIx += 2;
                    BitEncoder.Encode(bytes, bitIx, 30, delta);
                    bitIx += 30;
                }
                else
                {
                    BitEncoder.Encode(bytes, bitIx, 2, 3U);
                    bitIx += 2;
                    BitEncoder.Encode(bytes, bitIx, 32, delta);
                    bitIx += 32;
                }

                previousValue = value;
            }

            // Trims to the bytes touched so far, e.g. bitIx 19 gives 3 bytes. A later append must
            // grow the array again. The empty-input return skips this trim.
            int filledBytes = (bitIx + 7) / 8;
            Array.Resize(ref bytes, filledBytes);
        }

        /// <summary>
        /// 	Encode a sequence of 64-bit integers using delta-encoding
        /// </summary>
        /// <param name="values">The sequence of 64-bit integers to be delta-encoded</param>
        /// <param name="bitIx">The starting bit index for the encoding</param>
        /// <param name="bytes">The output byte array</param>
        public static void EncodeLongSequence(List<long> values, ref int bitIx, ref byte[] bytes)
        {
            if (values.Count == 0)
            {
                return;
            }

            long previousValue = 0x0;

            foreach (var value in values)
            {
                // 67 bits is the largest record: a 3-bit prefix plus a 64-bit payload.
                ValidateBufferSize(ref bytes, bitIx, 67);
                long delta = value - previousValue;
                // When calculating the absolute delta, we have to modify min value since there is no corresponding max value
                long deltaAbs = delta == long.MinValue ? Math.Abs(long.MaxValue) : Math.Abs(delta);
                // A repeated value costs only the 3-bit prefix, with no payload.
                if (deltaAbs == 0)
                {
                    // Prefixes 0 to 7 select payloads of 0, 6, 14, 24, 34, 44, 54 and 64 bits. The
                    // decoder relies on exactly this table.
                    BitEncoder.Encode(bytes, bitIx, 3, 0U);
                    bitIx += 3;
                }
                else if (deltaAbs < (1 << 5))
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 1U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 6, delta);
                    bitIx += 6;
                }
                else if (deltaAbs < (1 << 13))
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 2U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 14, delta);
                    bitIx += 14;
                }
                else if (deltaAbs < (1 << 23))
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 3U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 24, delta);
                    bitIx += 24;
                }
                else if (deltaAbs < (1L << 33))
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 4U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 34, delta);
                    bitIx += 34;
                }
                else if (deltaAbs < (1L << 43))
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 5U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 44, delta);
                    bitIx += 44;
                }
                else if (deltaAbs < (1L << 53))
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 6U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 54, delta);
                    bitIx += 54;
                }
                else
                {
                    BitEncoder.Encode(bytes, bitIx, 3, 7U);
                    bitIx += 3;
                    BitEncoder.Encode(bytes, bitIx, 64, delta);
                    bitIx += 64;
                }

                previousValue = value;
            }

            int filledBytes = (bitIx + 7) / 8;
            Array.Resize(ref bytes, filledBytes);
        }

        /// <summary>
        /// 	Decode a byte-array for a sequence of delta-encoded (nullable) integers
        /// </summary>
        /// <param name="encodedSequence">Delta-encoded byte array</param>
        /// <param name="bitIx">Starting bit index for the decoding</param>
        /// <param name="numValues">Number of values to read from the byte-array</param>
        /// <returns>A list of nullable integers corresponding to the decoded sequence of values</returns>
        public static List<int?> DecodeNullableIntegerSequence(
            byte[] encodedSequence,
            ref int bitIx,
            int numValues
        )
        {
            // The integer decoder advances bitIx past everything it reads, so the caller can keep
            // reading after this sequence.
            List<int> decodedIntegers = DecodeIntegerSequence(encodedSequence, ref bitIx,
                numValues);
            List<int?> decodedNullableIntegers = new List<int?>(numValues);
            foreach (var decodedInt in decodedIntegers)
            {
                // Reverses the int.MaxValue sentinel written by EncodeNullableIntegerSequence.
                decodedNullableIntegers.Add(decodedInt != int.MaxValue ? decodedInt : (int?) null);
            }

            return decodedNullableIntegers;
        }

        /// <summary>
        /// 	Decode a byte-array for a sequence of delta-encoded integers
        /// </summary>
        /// <param name="encodedSequence">Delta-encoded byte array</param>
        /// <param name="bitIx">Starting bit index for the decoding</param>
        /// <param name="numValues">Number of values to read from the byte-array</param>
        /// <returns>A list of integers corresponding to the decoded delta-sequence of values</returns>
        public static List<int> DecodeIntegerSequence(
            byte[] encodedSequence,
            ref int bitIx,
            int numValues
        )
        {
            List<int> decodedIntegers = new List<int>();
            int delta = 0;
            uint uLength = 0;
            int value = 0;
            int previousValue = 0;

            // A numValues of zero or less yields an empty list and leaves bitIx unchanged.
            while (decodedIntegers.Count < numValues)
            {
                // Prefix widths and payload sizes must match EncodeIntegerSequence: 2-bit prefix,
                // then 6, 14, 30 or 32 bits.
                uLength = BitEncoder.DecodeUnsigned(encodedSequence, bitIx, 2);
                bitIx += 2;

                if (uLength == 0U)
                {
                    delta = BitEncoder.Decode(encodedSequence, bitIx, 6);
                    value = previousValue + delta;
                    bitIx += 6;
                }
                else if (uLength == 1U)
                {
                    delta = BitEncoder.Decode(encodedSequence, bitIx, 14);
                    bitIx += 14;
                    value = previousValue + delta;
                }
                else if (uLength == 2U)
                {
                    delta = BitEncoder.Decode(encodedSequence, bitIx, 30);
                    bitIx += 30;
                    value = previousValue + delta;
                }
                else
                {
                    delta = BitEncoder.Decode(encodedSequence, bitIx, 32);
                    value = previousValue + delta;
                    bitIx += 32;
                }

                decodedIntegers.Add(value);
                previousValue = value;
            }

            return decodedIntegers;
        }

        /// <summary>
        /// 	Decode a byte-array for a sequence of delta-encoded 64-bit integers
        /// </summary>
        /// <param name="encodedSequence">Delta-encoded byte array</param>
        /// <param name="bitIx">Starting bit index for the decoding</param>
        /// <param name="numValues">Number of values to read from the byte-array</param>
        /// <returns>A list of 64-bit integers corresponding to the decoded delta-sequence of values</returns>
        public static List<long> DecodeLongSequence(
            byte[] encodedSequence,
            ref int bitIx,
            int numValues
        )
        {
            List<long> decodedIntegers = new List<long>();
            long delta = 0;
            uint uLength = 0;
            long value = 0;
            long previousValue = 0;

            while (decodedIntegers.Count < numValues)
            {
                // Must match EncodeLongSequence: 3-bit prefix, and prefix 0 carries no payload.
                uLength = BitEncoder.DecodeUnsigned(encodedSequence, bitIx, 3);
                bitIx += 3;

                if (uLength == 0U)
                {
                    // Prefix 0 means a zero delta, so no payload bits follow.
                    value = previousValue;
                }
                else if (uLength == 1U)
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 6);
                    bitIx += 6;
                    value = previousValue + delta;
                }
                else if (uLength == 2U)
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 14);
                    bitIx += 14;
                    value = previousValue + delta;
                }
                else if (uLength == 3U)
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 24);
                    bitIx += 24;
                    value = previousValue + delta;
                }
                else if (uLength == 4U)
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 34);
                    bitIx += 34;
                    value = previousValue + delta;
                }
                else if (uLength == 5U)
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 44);
                    bitIx += 44;
                    value = previousValue + delta;
                }
                else if (uLength == 6U)
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 54);
                    bitIx += 54;
                    value = previousValue + delta;
                }
                else
                {
                    delta = BitEncoder.DecodeInt64(encodedSequence, bitIx, 64);
                    value = previousValue + delta;
                    bitIx += 64;
                }

                decodedIntegers.Add(value);
                previousValue = value;
            }

            return decodedIntegers;
        }

        /// <summary>
        /// 	Encode a sequence of DateTime strings using delta-encoding
        /// </summary>
        /// <param name="timestamps">The sequence of DateTimes to be delta-encoded</param>
        /// <param name="bitIx">The starting bit index for the encoding</param>
        /// <param name="bytes">The output byte array</param>
        public static void EncodeDateTimeSequence(
            List<DateTime> timestamps,
            ref int bitIx,
            ref byte[] bytes
        )
        {
            if (timestamps.Count == 0)
            {
                return;
            }

            // The first entry holds the seconds since 1970-01-01. Every later entry holds seconds
            // since the first timestamp, not since the previous one. EncodeIntegerSequence then
            // delta-encodes these offsets.
            DateTime referenceTimestamp = timestamps[0];
            double totalSeconds = (referenceTimestamp - new DateTime(1970, 1, 1, 0, 0, 0, 0))
                .TotalSeconds;
            // The first timestamp must fit in a positive int of seconds after 1970-01-01.
            if (totalSeconds > int.MaxValue)
            {
                // 0x80000000 seems to be a reasonable constraint for the reference timestamp
                throw new ArgumentOutOfRangeException();
            }

            List<int> timeDeltas = new List<int>(timestamps.Count) { (int) totalSeconds };
            for (int i = 1; i < timestamps.Count; i++)
            {
                // The int cast truncates fractional seconds toward zero, so sub-second precision
                // is lost.
                timeDeltas.Add((int) (timestamps[i] - referenceTimestamp).TotalSeconds);
            }

            EncodeIntegerSequence(timeDeltas, ref bitIx, ref bytes);
        }

        /// <summary>
        /// 	Encode a sequence of nullable TimeSpans using delta-encoding
        /// </summary>
        /// <param name="timespans">The sequence of TimeSpans to be delta-encoded</param>
        /// <param name="bitIx">The starting bit index for the encoding</param>
        /// <param name="bytes">The output byte array</param>
        public static void EncodeNullableTimeSpanSequence(
            List<TimeSpan?> timespans,
            ref int bitIx,
            ref byte[] bytes,
            bool useMilliseconds = false
        )
        {
            if (timespans.Count == 0)
            {
                return;
            }

            List<int?> nullableTimeDeltas = new List<int?>();
            foreach (var timespan in timespans)
            {
                if (timespan.HasValue)
                {
                    // The int cast drops fractions. useMilliseconds must match the decoder's flag,
                    // or values come back scaled by 1000.
                    nullableTimeDeltas.Add(
                        useMilliseconds
                            ? (int) timespan.Value.TotalMilliseconds
                            : (int) timespan.Value.TotalSeconds
                    );
                }
                else
                {
                    // Uses the same int.MaxValue sentinel as the nullable integer encoder. A
                    // TimeSpan of exactly int.MaxValue units therefore also decodes as null.
                    nullableTimeDeltas.Add(int.MaxValue);
                }
            }

            EncodeNullableIntegerSequence(nullableTimeDeltas, ref bitIx, ref bytes);
        }

        /// <summary>
        /// 	Decode a byte-array for a sequence of delta-encoded nullable timespans
        /// </summary>
        /// <param name="encodedSequence">Delta-encoded byte array</param>
        /// <param name="bitIx">Starting bit index for the decoding</param>
        /// <param name="numValues">Number of values to read from the byte-array</param>
        /// <returns>A list of timespans corresponding to the decoded delta-sequence of values</returns>
        public static List<TimeSpan?> DecodeNullableTimespanSequence(
            byte[] encodedSequence,
            ref int bitIx,
            int numValues,
            bool useMilliseconds = false
        )
        {
            List<TimeSpan?> decodedTimespans = new List<TimeSpan?>(numValues);
            List<int?> decodedIntegers = DecodeNullableIntegerSequence(encodedSequence, ref bitIx,
                numValues);

            foreach (var decodedInt in decodedIntegers)
            {
                if (decodedInt.HasValue)
                {
                    decodedTimespans.Add(
                        useMilliseconds
                            ? TimeSpan.FromMilliseconds((int) decodedInt)
                            : TimeSpan.FromSeconds((int) decodedInt)
                    );
                }
                else
                {
                    decodedTimespans.Add(null);
                }
            }

            return decodedTimespans;
        }

        /// <summary>
        /// 	Decode a byte-array for a sequence of delta-encoded DateTime strings
        /// </summary>
        /// <param name="encodedSequence">Delta-encoded byte array</param>
        /// <param name="bitIx">Starting bit index for the decoding</param>
        /// <param name="numValues">Number of values to read from the byte-array</param>
        /// <returns>A list of DateTimes corresponding to the decoded delta-sequence of values</returns>
        public static List<DateTime> DecodeDateTimeSequence(
            byte[] encodedSequence,
            ref int bitIx,
            int numValues
        )
        {
            var decodedTimestamps = new List<DateTime>(numValues);
            List<int> decodedIntegers = DecodeIntegerSequence(encodedSequence, ref bitIx,
                numValues);
            // Returns an empty list for numValues of zero or less.
            if (decodedIntegers.Count == 0)
            {
                return decodedTimestamps;
            }

            // Decoded DateTimes have Kind Unspecified, whatever Kind the encoded values had.
            DateTime referenceTimestamp = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            DateTime firstDateTime = new DateTime(
                referenceTimestamp.Ticks + TimeSpan.FromSeconds(decodedIntegers[0]).Ticks
            );
            decodedTimestamps.Add(firstDateTime);
            decodedTimestamps.AddRange(
                decodedIntegers.Skip(1)
                    .Select(
                        decodedTimestamp => new DateTime(
                            firstDateTime.Ticks + TimeSpan.FromSeconds(decodedTimestamp).Ticks
                        )
                    )
            );
            return decodedTimestamps;
        }

        /// <summary>
        /// 	Gets an ininitized byte buffer, of length initialLength
        /// </summary>
        /// <param name="existingBuffer">Optionally, an existing buffer that should be reinitialized for reuse</param>
        public static byte[] GetInitialBuffer(byte[] existingBuffer = null, int initialLength = _growthSize)
        {
            byte[] buffer = existingBuffer;

            // A reused buffer keeps its own length, even if it is longer than initialLength.
            if (buffer == null || buffer.Length < initialLength)
            {
                buffer = new byte[initialLength];
            }
            else
            {
                // The whole reused buffer is cleared, not only its first initialLength bytes.
                Array.Clear(buffer,0,buffer.Length);
            }

            return buffer;
        }

        /// <summary>
        /// 	Checks if the byte-array has space for writing bitNeeded bits.
        /// 	At least _growthSize number of bytes is added if this is not the case
        /// </summary>
        /// <param name="bytes">The byte array to potentially enlarge</param>
        /// <param name="bitIx">The index for the first bit to write</param>
        /// <param name="bitNeeded">The number of bits to write</param>
        private static void ValidateBufferSize(ref byte[] bytes, int bitIx, int bitNeeded)
        {
            // A null buffer is replaced by one of at least _growthSize bytes. Callers must use the
            // ref result, since the array may be replaced.
            if (bytes == null)
            {
                bytes = new byte[Math.Max(_growthSize, (bitIx + bitNeeded) / 8 + 1)];
                return;
            }

            // With >= there is always at least one spare bit. Example: a 4096-byte buffer at bitIx
            // 32760 needing 34 bits grows to max(8192, 4100) = 8192 bytes.
            if (bitIx + bitNeeded >= bytes.Length * 8)
            {
                Array.Resize(ref bytes, Math.Max(bytes.Length + _growthSize, (bitIx + bitNeeded) / 8 + 1));
            }
        }
    }
}
