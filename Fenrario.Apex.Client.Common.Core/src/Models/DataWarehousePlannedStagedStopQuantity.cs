using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehousePlannedStagedStopQuantity", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts.DataWarehouse")]
    public class DataWarehousePlannedStagedStopQuantity : Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopQuantity
    {
    }
}
