namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DataWarehouseTelematicsEvent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[KnownType(typeof(DataWarehouseTelematicsDeviceInputOutputAccessoryEvent))]
	[KnownType(typeof(DataWarehouseDoorStateException))]
	[KnownType(typeof(DataWarehouseEngineIdleEvent))]
	[KnownType(typeof(DataWarehouseHarshEvent))]
	[KnownType(typeof(DataWarehouseHarshAccelerationEvent))]
	[KnownType(typeof(DataWarehouseHarshBrakingEvent))]
	[KnownType(typeof(DataWarehouseHarshCorneringEvent))]
	[KnownType(typeof(DataWarehouseSpeedingEvent))]
	[KnownType(typeof(DataWarehouseTemperatureException))]
	[Serializable()]
	public class DataWarehouseTelematicsEvent : DataWarehouseResourceEvent {
		
		[OptionalField()]
		private System.TimeSpan DurationField;
		
		[OptionalField()]
		private System.DateTime EndTimeField;
		
		[DataMember()]
		public System.TimeSpan Duration {
			get {
				return DurationField;
			}
			set {
				DurationField = value;
			}
		}
		
		[DataMember()]
		public System.DateTime EndTime {
			get {
				return EndTimeField;
			}
			set {
				EndTimeField = value;
			}
		}
	}
}
