namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	/// <summary>
	/// The event where the vehicle exceed the configured time over speed alert
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="DataWarehouseSpeedingEvent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
	[Serializable()]
	public class DataWarehouseSpeedingEvent : DataWarehouseTelematicsEvent {
		
		[OptionalField()]
		private string DataWarehouseSpeedingType_EventTypeField;
		
		[OptionalField()]
		private System.Nullable<float> DistanceField;
		
		[OptionalField()]
		private System.Nullable<float> MaxSpeedField;
		
		[OptionalField()]
		private string PositionTextField;
		
		[OptionalField()]
		private System.Nullable<float> SpeedLimitField;
		
		[OptionalField()]
		private System.Nullable<float> SpeedOverField;
		
		[DataMember()]
		public string DataWarehouseSpeedingType_EventType {
			get {
				return DataWarehouseSpeedingType_EventTypeField;
			}
			set {
				DataWarehouseSpeedingType_EventTypeField = value;
			}
		}
		
		[DataMember()]
		public System.Nullable<float> Distance {
			get {
				return DistanceField;
			}
			set {
				DistanceField = value;
			}
		}
		
		/// <summary>
		/// The Maximum speed in KPH
		/// </summary>
		[DataMember()]
		public System.Nullable<float> MaxSpeed {
			get {
				return MaxSpeedField;
			}
			set {
				MaxSpeedField = value;
			}
		}
		
		[DataMember()]
		public string PositionText {
			get {
				return PositionTextField;
			}
			set {
				PositionTextField = value;
			}
		}
		
		/// <summary>
		/// The configured speed limit in KPH for the account the Speeding Event occured
		/// </summary>
		[DataMember()]
		public System.Nullable<float> SpeedLimit {
			get {
				return SpeedLimitField;
			}
			set {
				SpeedLimitField = value;
			}
		}
		
		/// <summary>
		/// The higest recorded speed in the duration of the event.
		/// </summary>
		[DataMember()]
		public System.Nullable<float> SpeedOver {
			get {
				return SpeedOverField;
			}
			set {
				SpeedOverField = value;
			}
		}
		
		[DataMember()]
		public DataWarehouseSpeedingType EventType {
			get {
                DataWarehouseSpeedingType temp;
                Enum.TryParse(DataWarehouseSpeedingType_EventType, out temp);
                return temp;
			}
			set {
				DataWarehouseSpeedingType_EventType = value.ToString();
			}
		}
	}
}
