/*
 * Compresses and decompresses whole byte arrays in memory using the GZip format, with a fresh
 * MemoryStream holding each result.
 */
using System.IO;
using System.IO.Compression;

namespace Fenrario.Base.IO
{
    public static class CompressionTool
    {
        /// <summary>
        /// 	Compress the supplied data
        /// </summary>
        public static byte[] Compress(byte[] byteArray)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The gzip stream is disposed before ToArray is called, so that its final data is
                // written to the memory stream; ToArray still works once the memory stream has
                // been closed by that disposal.
                using (
                    GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Compress)
                )
                {
                    gzipStream.Write(byteArray, 0, byteArray.Length);
                }
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// 	Extract the compressed data
        /// </summary>
        public static byte[] Decompress(byte[] byteArray)
        {
            using (MemoryStream memoryStream = new MemoryStream(byteArray))
            {
                using (
                    GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Decompress)
                )
                {
                    using (MemoryStream resultStream = new MemoryStream())
                    {
                        // Reads until the end of the decompressed data, so the result can be any
                        // size.
                        gzipStream.CopyTo(resultStream);
                        return resultStream.ToArray();
                    }
                }
            }
        }
    }
}
