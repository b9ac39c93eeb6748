using Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Writers
{
    /// <summary>
    /// Describes an error encountered while exporting a property.
    /// </summary>
    public class ExportError
    {
        /// <summary>
        /// ValueWasTruncated is the only error kind defined, so code switching on ErrorType has a
        /// single named case.
        /// </summary>
        public enum ExportErrorType
        {
            /// <summary>
            /// Error raised when the <see ref="ExportSerializer"/> attempts to write data
            /// that does not fit the space available.
            /// </summary>
            ValueWasTruncated
        }

        /// <summary>
        /// Initializes an instance of ExportError
        /// </summary>
        /// <param name="errorType">The error type</param>
        /// <param name="property">The property template that caused the error</param>
        public ExportError(ExportErrorType errorType, IPropertyExportTemplate property)
        {
            // Both values are stored as given with no null check, so Property may be null.
            ErrorType = errorType;
            Property = property;
        }

        /// <summary>
        /// The specific error type
        /// </summary>
        public ExportErrorType ErrorType { get; set; }


        /// <summary>
        /// The template that resulted in the error during the Serializer
        /// </summary>
        public IPropertyExportTemplate Property { get; set; }
    }
}
