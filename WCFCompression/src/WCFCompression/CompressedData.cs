/*
 * Turns a WCF message body into one compressed, Base64-encoded XML element, and turns such an
 * element back into a readable XML stream. WriteMessage writes the body through a buffered GZip or
 * Deflate stream into memory, then wraps those bytes in a prefixed Data element. ReadXml checks
 * with IsValidElement that the reader is on that element, decodes its text and returns a reader
 * over the decompressed body. Both sides must be given the same CompressionType, and None is
 * rejected by the shared stream factory.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.ServiceModel.Channels;
using System.Xml;

namespace WCFCompression
{
    internal static class CompressedData
    {
        /// <summary>
        /// Omits the XML declaration, so the returned string holds only the Data element.
        /// </summary>
        private static readonly XmlWriterSettings _xmlWriterSettings = new XmlWriterSettings()
            {
                OmitXmlDeclaration = true
            };
        private const string _xmlElementName = "Data";

        // define the buffer size to use when writing the message body into the compression stream
        private const int _compressionBufferSize = 0x1000 * 0x10;

        public static bool IsValidElement(XmlReader reader)
        {
            // Matches on local name and namespace URI only, so any prefix bound to the same
            // namespace is accepted.
            return (reader.LocalName == _xmlElementName) &&
                   (reader.NamespaceURI == XmlNamespace.Name);
        }

        public static string WriteMessage(Message message, CompressionType compressionType)
        {
            using (MemoryStream compressedStream = new MemoryStream())
            {
                // leaveStreamOpen is true so that disposing the compressor flushes its last block
                // without closing compressedStream, which is still read after these using blocks
                // end.
                using (Stream stream = CreateCompressionStream(compressedStream, compressionType, CompressionMode.Compress, true))
                {
                    using (BufferedStream bufferedStream = new BufferedStream(stream, _compressionBufferSize))
                    {
                        using (XmlDictionaryWriter dictionaryWriter = XmlDictionaryWriter.CreateTextWriter(bufferedStream))
                        {
                            message.WriteBodyContents(dictionaryWriter);
                        }
                    }
                }
                // Runs only after the writer, buffer and compressor have been disposed, innermost
                // first, so every compressed byte has reached the memory stream.
                compressedStream.Seek(0, SeekOrigin.Begin);
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, _xmlWriterSettings))
                    {
                        xmlWriter.WriteStartElement(XmlNamespace.Prefix, _xmlElementName, XmlNamespace.Name);
                        // GetBuffer returns the whole internal array, which can be longer than the
                        // data written, so Length limits the bytes encoded.
                        xmlWriter.WriteBase64(compressedStream.GetBuffer(), 0, (int)compressedStream.Length);
                        xmlWriter.WriteEndElement();
                    }
                    return stringWriter.ToString();
                }
            }
        }

        public static XmlReader ReadXml(XmlReader reader, CompressionType compressionType)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            if (!IsValidElement(reader))
            {
                throw new ArgumentException("Invalid element");
            }
            // ReadString takes the element's text content, and bad Base64 makes FromBase64String
            // throw a FormatException. These streams are not disposed here and live as long as the
            // returned reader.
            Stream stream = CreateCompressionStream(new MemoryStream(Convert.FromBase64String(reader.ReadString())), compressionType, CompressionMode.Decompress, false);
            // With DTD processing prohibited, a DTD in the decompressed body makes reading fail,
            // and with no resolver no external resource is fetched.
            return new XmlTextReader(stream) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        }

        private static Stream CreateCompressionStream(Stream stream, CompressionType compressionType, CompressionMode mode, bool leaveStreamOpen)
        {
            switch (compressionType)
            {
                case CompressionType.GZip:
                    return new GZipStream(stream, mode, leaveStreamOpen);

                case CompressionType.Deflate:
                    return new DeflateStream(stream, mode, leaveStreamOpen);

                // Reached for None and for any value other than GZip or Deflate.
                default:
                    throw new ArgumentException("cannot use 'None' compression mode", "mode");
            }
        }
    }
}
