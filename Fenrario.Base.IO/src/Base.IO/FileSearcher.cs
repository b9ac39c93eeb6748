/*
 * Binary-searches a stream of fixed-size records, each _size bytes long, laid out one after
 * another from a given offset. Each record is read into an unmanaged TValue and compared to a key
 * with TValue.CompareTo. The records must be sorted ascending by that comparison. The single-key
 * search stores one window of records in _buffer. The window is loaded once the remaining range
 * fits within _maximumBufferSize bytes and is keyed by absolute file offset, so later searches,
 * including the batch search, reuse it while their offsets fall inside it and line up with its
 * records.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace Fenrario.Base.IO
{
    public class FileSearcher<TValue, TKey>
        where TValue : unmanaged, IComparable<TKey>
    {
        private long _bufferOffset;
        private TValue[] _buffer;
        private readonly FileStream _stream;
        private readonly uint _size;
        private readonly uint _maximumBufferSize;

        public FileSearcher(FileStream stream, uint size, uint maximumBufferSize = 65536)
        {
            _stream = stream;
            _size = size;
            _maximumBufferSize = maximumBufferSize;
        }

        /// <summary>
        /// Expects the keys in ascending order. It first walks back from the last key until one is
        /// found, dropping any later keys that are missing. It then searches the earlier keys only
        /// within records up to that match, and each hit moves the lower bound forward. Results
        /// follow key order and contain only found records. If no key is found, the result is
        /// empty.
        /// </summary>
        public IList<TValue> BinarySearch(IList<TKey> items, long offset, int count)
        {
            var results = new List<TValue>(items.Count);
            var index = -1;
            var found = false;
            var end = items.Count - 1;
            TValue resultValue = default;
            while (end >= 0)
            {
                (index, resultValue) = BinarySearch(items[end], offset, 0, count);
                if (index < 0)
                {
                    // Turns the insertion point into the index of the last record smaller than the
                    // key. This is only used if no later key is found.
                    index = ~index - 1;
                }
                else
                {
                    found = true;
                    break;
                }

                end--;
            }

            var start = 0;
            for (var i = 0; i < end; i++)
            {
                (var subIndex, TValue subResult) = BinarySearch(items[i], offset, start, index - start + 1);
                if (subIndex < 0)
                {
                    // A miss still moves the lower bound to the insertion point, because later
                    // keys cannot lie below it.
                    start = ~subIndex;
                }
                else
                {
                    // The bound is set to the match itself, not the record after it, so an equal
                    // record can still be found by the next key.
                    start = subIndex;
                    results.Add(subResult);
                }
            }

            if (found)
            {
                results.Add(resultValue);
            }

            return results;
        }
        
        /// <summary>
        /// Uses the same return convention as Array.BinarySearch. A match gives its record index
        /// and record. A miss gives the bitwise complement of the insertion point, which is always
        /// negative, together with a default value.
        /// </summary>
        public (int, TValue) BinarySearch(TKey item, long offset, int index, int count)
        {
            var low = index;
            var high = index + count - 1;

            while (low <= high)
            {
                var mid = low + ((high - low) >> 1);
                var fileOffset = offset + (mid * _size);
                TValue foundItem = default;
                if (IsFileOffsetBuffered(offset + (mid * _size)))
                {
                    foundItem = _buffer[GetBufferIndex(fileOffset)];
                }
                else if (IsBufferable(high - low + 1))
                {
                    // Loads the whole remaining range [low, high] at once. For example, with
                    // 16-byte records and the default 65536-byte limit, ranges of up to 4096
                    // records are read in one go.
                    _bufferOffset = offset + (low * _size);
                    _buffer = new TValue[high - low + 1];
                    _stream.Seek(offset + (low * _size), SeekOrigin.Begin);
                    _stream.ReadUnmanagedArray(_buffer, _buffer.Length, _size);
                    foundItem = _buffer[GetBufferIndex(fileOffset)];
                }
                else
                {
                    _stream.Seek(fileOffset, SeekOrigin.Begin);
                    var record = new TValue[1];
                    _stream.ReadUnmanagedArray(record, 1, _size);
                    foundItem = record[0];
                }

                var compare = foundItem.CompareTo(item);
                if (compare == 0)
                {
                    return (mid, foundItem);
                }

                if (compare < 0)
                {
                    low = mid + 1;
                }
                else
                {
                    high = mid - 1;
                }
            }

            // low is the insertion point when the loop ends, because every record below it
            // compares less than the key.
            return (~low, default);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool IsFileOffsetBuffered(long offset)
        {
            if (_buffer == null)
            {
                return false;
            }

            var index = GetBufferIndex(offset);
            // The remainder check rejects offsets that do not line up with the window's records.
            // With 16-byte records, a difference of -8 gives index 0 after truncation, but its
            // remainder is -8, so the offset counts as not buffered.
            return (offset - _bufferOffset) % _size == 0 && index >= 0 && index < _buffer.Length;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private int GetBufferIndex(long offset)
        {
            return (int)((offset - _bufferOffset) / _size) ;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool IsBufferable(int count)
        {
            // An int times a uint is computed as a long in C#, so large counts do not wrap around
            // before the comparison.
            return count * _size <= _maximumBufferSize;
        }
    }
}
