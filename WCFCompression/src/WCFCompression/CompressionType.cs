/*
 * Names the compression choices; None has no compression stream and is rejected there.
 */
namespace WCFCompression
{
	public enum CompressionType
	{
		None,
		GZip,
		Deflate
	}
}
