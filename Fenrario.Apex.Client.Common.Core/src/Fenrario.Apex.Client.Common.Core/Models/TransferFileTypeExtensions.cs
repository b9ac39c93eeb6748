using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides methods to work with TransferFileType enum type
    /// </summary>
    public static class TransferFileTypeExtensions
    {
        /// <summary>
        /// Gets a corresponding TransferFileType value as a localized string
        /// </summary> <param name="self">TransferFileType value to convert</param>
        /// <returns>A localized string value corresponding to the specified TransferFileType value</returns>
        public static string ToLocalizedString(this TransferFileType self)
        {
            switch (self)
            {
                case TransferFileType.CSV:
                    return ProjectResources.TransferFileTypeCSVCaption;
                case TransferFileType.Delimited:
                    return ProjectResources.TransferFileTypeDelimitedCaption;
                case TransferFileType.Excel:
                    return ProjectResources.TransferFileTypeExcelCaption;
                case TransferFileType.FixedLength:
                    return ProjectResources.TransferFileTypeFixedLengthCaption;
                // Any value without a case here, including a newly added TransferFileType member,
                // yields an empty string rather than a caption, so callers may show a blank label.
                default:
                    return string.Empty;
            }
        }
    }
}
