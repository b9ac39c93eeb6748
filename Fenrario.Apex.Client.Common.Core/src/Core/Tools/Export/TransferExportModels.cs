using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export
{
  /// <copydoc cref="Fenrario.Apex.Server.Models.TransferExport.TransferExportFileType" />
  [DataContract(Name = "TransferExportFileType")]
  public enum TransferExportFileTypeDto
  {
    /// <copydoc cref="Fenrario.Apex.Server.Models.TransferExport.TransferExportFileType.FixedLength" />
    [EnumMember]
    FixedLength,
    /// <copydoc cref="Fenrario.Apex.Server.Models.TransferExport.TransferExportFileType.Delimited" />
    [EnumMember]
    Delimited,
    /// <copydoc cref="Fenrario.Apex.Server.Models.TransferExport.TransferExportFileType.CSV" />
    [EnumMember]
    CSV,
    /// <copydoc cref="Fenrario.Apex.Server.Models.TransferExport.TransferExportFileType.Excel" />
    [EnumMember]
    Excel
  }
}
