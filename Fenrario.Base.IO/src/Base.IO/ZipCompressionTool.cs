/*
 * Packs one byte array into an in-memory zip archive as a single entry with the given name and
 * returns the archive's bytes.
 */
using System.IO;
using System.IO.Compression;

namespace Fenrario.Base.IO
{
    public static class ZipCompressionTool
    {
        /// <summary>
        /// 	Compress the supplied data and return Zipped file
        /// </summary>
        public static byte[] CompressFileToZip(byte[] dataToCompress, string attachmentName)
        {
            byte[] result = null;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The leaveOpen argument keeps the memory stream usable once the archive is
                // disposed. Disposing the archive writes the zip directory, so ToArray must come
                // after that.
                using (ZipArchive zipArchive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
                {
                    using (Stream attachment = zipArchive.CreateEntry(attachmentName).Open())
                    {
                        using (BinaryWriter binaryWriter = new BinaryWriter(attachment))
                        {
                            // Writing a byte array with BinaryWriter writes the raw bytes with no
                            // length prefix.
                            binaryWriter.Write(dataToCompress);
                        }
                    }
                }

                result = memoryStream.ToArray();
            }

            return result;
        }
    }
}
