namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	/// <summary>
	/// The dimension defining a DataWareHouse Event
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DataWarehouseResourceEvent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[KnownType(typeof(DataWarehouseNavEvent))]
	[KnownType(typeof(DataWarehouseNavRecalculationEvent))]
	[KnownType(typeof(DataWarehouseTelematicsEvent))]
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
	public class DataWarehouseResourceEvent : DataTransferObject {
		
		[OptionalField()]
		private System.Nullable<long> DataWarehouseRouteInternalKeyField;
		
		[OptionalField()]
		private string RouteDateField;
		
		[OptionalField()]
		private string RouteDescriptionField;
		
		[OptionalField()]
		private string RouteIdentifierField;
		
		[OptionalField()]
		private System.DateTime StartTimeField;
		
		[DataMember()]
		public System.Nullable<long> DataWarehouseRouteInternalKey {
			get {
				return DataWarehouseRouteInternalKeyField;
			}
			set {
				DataWarehouseRouteInternalKeyField = value;
			}
		}
		
		[DataMember()]
		public string RouteDate {
			get {
				return RouteDateField;
			}
			set {
				RouteDateField = value;
			}
		}
		
		[DataMember()]
		public string RouteDescription {
			get {
				return RouteDescriptionField;
			}
			set {
				RouteDescriptionField = value;
			}
		}
		
		[DataMember()]
		public string RouteIdentifier {
			get {
				return RouteIdentifierField;
			}
			set {
				RouteIdentifierField = value;
			}
		}
		
		[DataMember()]
		public System.DateTime StartTime {
			get {
				return StartTimeField;
			}
			set {
				StartTimeField = value;
			}
		}
	}
}
