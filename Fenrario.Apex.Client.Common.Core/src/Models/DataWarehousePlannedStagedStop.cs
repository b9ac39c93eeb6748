using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehousePlannedStagedStop", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Da" +
        "taContracts.DataWarehouse")]
    public class DataWarehousePlannedStagedStop : Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStop
    {
    }
}
