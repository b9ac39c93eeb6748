using System;
using System.IO;

namespace Fenrario.Base.IO
{
    /// <summary>
    /// 	Read fixed-size records of unmanaged values from a stream.
    /// </summary>
    public static class StreamExtensions
    {
        /// <summary>
        /// 	Read count records of the given size into the array, one value per record.
        /// </summary>
        public static unsafe void ReadUnmanagedArray<T>(this Stream stream, T[] buffer, int count, uint size)
            where T : unmanaged
        {
            // A record may be shorter than T. Its bytes fill the start of one element, and the
            // rest of that element keeps its previous contents.
            if (size > sizeof(T))
            {
                throw new ArgumentOutOfRangeException(nameof(size));
            }

            // values + i steps by sizeof(T) while the stream advances by size bytes, so each
            // record of size bytes maps onto one element.
            fixed (T* values = buffer)
            {
                for (var i = 0; i < count; i++)
                {
                    stream.ReadData(values + i, size);
                }
            }
        }

        /// <summary>
        /// 	Read size bytes into the memory at the destination.
        /// </summary>
        public static unsafe void ReadData(this Stream stream, void* destination, uint size)
        {
            var bytes = new byte[size];
            var read = 0;
            // Stream.Read may return fewer bytes than asked, so this loops until all size bytes
            // arrive. A return of 0 means the stream ended mid-record.
            while (read < bytes.Length)
            {
                var n = stream.Read(bytes, read, bytes.Length - read);
                if (n == 0)
                {
                    throw new EndOfStreamException();
                }

                read += n;
            }

            fixed (byte* source = bytes)
            {
                Buffer.MemoryCopy(source, destination, size, size);
            }
        }
    }
}
