using Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export
{
    /// <summary>
    /// A configured instance of IEntityExportFileTemplate
    /// </summary>
    public class EntityExportFileTemplate : IEntityExportFileTemplate
    {
        /// <summary>
        /// CSV only -- The delimiter
        /// </summary>
        public char Delimiter { get; set; }

        /// <summary>
        /// The type of file to export
        /// </summary>
        public TransferExportFileTypeDto ExportFileType { get; set; }
    }
}
