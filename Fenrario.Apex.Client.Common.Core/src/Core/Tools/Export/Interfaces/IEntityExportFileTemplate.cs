namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces
{
  /// <copydoc cref="Fenrario.Apex.Core.Tools.Export.Interfaces.IEntityExportFileTemplate" />
  public interface IEntityExportFileTemplate
  {
    /// <summary>
    /// Gets or sets the delimiter character.
    /// </summary>
    char Delimiter { get; set; }

    /// <summary>
    /// Gets or sets the export file type.
    /// </summary>
    TransferExportFileTypeDto ExportFileType { get; set; }
  }
}
