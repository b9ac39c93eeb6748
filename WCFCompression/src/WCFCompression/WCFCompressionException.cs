/*
 * Declares an exception type for this library with the three usual constructors, each passing its
 * arguments straight to Exception.
 */
using System;

namespace WCFCompression
{
    public class WCFCompressionException : Exception
    {
        public WCFCompressionException()
            : base()
        {
        }

        public WCFCompressionException(string message)
            : base(message)
        {
        }

        public WCFCompressionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
