using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogCreationMethod" />
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS", Name = "WorkerLogCreationMethod")]
  public enum WorkerLogCreationMethod
  {
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogCreationMethod.None" />
    [EnumMember]
    None = 0,

    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogCreationMethod.Manual" />
    [EnumMember]
    Manual = 1,

    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogCreationMethod.Auto" />
    [EnumMember]
    Auto = 2
  }

  /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogEventType" />
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS", Name = "WorkerLogEventType")]
  public enum WorkerLogEventType
  {
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogEventType.Login" />
    [EnumMember]
    Login = 0,

    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogEventType.Logout" />
    [EnumMember]
    Logout = 1,

    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogEventType.Inspection" />
    [EnumMember]
    Inspection = 2,

    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.HOS.WorkerLogEventType.DutyStatus" />
    [EnumMember]
    DutyStatus = 3
  }
}
