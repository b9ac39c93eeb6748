/*
 * Holds a compression type and an is-compressed flag, and serializes them as two attributes
 * through IXmlSerializable. WriteXml and ReadXml use the same attribute names, so a header that is
 * written reads back with equal values.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WCFCompression
{
    internal sealed class CompressionHeader : IXmlSerializable
    {
        internal const string XmlElementName = "Compression";
        private const string _xmlTypeAttributeName = "type";
        private const string _xmlIsCompressedAttributeName = "isCompressed";

        /// <summary>
        /// Starts as uncompressed with type None; the typed constructor then overrides only Type.
        /// </summary>
        public CompressionHeader()
        {
            Type = CompressionType.None;
            IsCompressed = false;
        }

        public CompressionHeader(CompressionType compressionType)
            : this()
        {
            Type = compressionType;
        }

        [DataMember]
        public CompressionType Type { get; private set; }

        [DataMember]
        public bool IsCompressed { get; set; }

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            string attribute = reader.GetAttribute(_xmlTypeAttributeName);
            // Parsing ignores case, so "gzip" and "GZip" both give GZip; a missing attribute makes
            // Enum.Parse throw.
            Type = (CompressionType)Enum.Parse(typeof(CompressionType), attribute, true);

            IsCompressed = bool.Parse(reader.GetAttribute(_xmlIsCompressedAttributeName));
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString(_xmlTypeAttributeName, Type.ToString());
            // bool.ToString writes "True" or "False", which bool.Parse in ReadXml accepts.
            writer.WriteAttributeString(_xmlIsCompressedAttributeName, IsCompressed.ToString());
        }
        #endregion
    }
}
