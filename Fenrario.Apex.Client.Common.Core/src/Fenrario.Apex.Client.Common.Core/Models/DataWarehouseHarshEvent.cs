namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DataWarehouseHarshEvent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[KnownType(typeof(DataWarehouseHarshAccelerationEvent))]
	[KnownType(typeof(DataWarehouseHarshBrakingEvent))]
	[KnownType(typeof(DataWarehouseHarshCorneringEvent))]
	[Serializable()]
	public class DataWarehouseHarshEvent : DataWarehouseTelematicsEvent {
	}
}
