/*
 * Holds the prefix and namespace URI used by the compressed Data element.
 */
namespace WCFCompression
{
    internal static class XmlNamespace
    {
        internal const string Prefix = "cmprs";
        internal const string Name = "http://www.compression-ns.example/compression/";
    }
}
