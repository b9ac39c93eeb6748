using System;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Object to store errors.
    /// </summary>
    public class ErrorDescriber
    {
        /// <summary>
        /// All three are plain settable strings; none is required, so any may be null.
        /// </summary>
        public string Message { get; set; }
        public string Value { get; set; }
        public string Caption { get; set; }
    }
}
