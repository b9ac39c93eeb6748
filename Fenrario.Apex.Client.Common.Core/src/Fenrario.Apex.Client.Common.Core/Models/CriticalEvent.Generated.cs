using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CriticalEvent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
		"ataContracts.CriticalEvents")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.FCWCriticalEvent))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.FollowingTimeCriticalEvent))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.HardBrakeCriticalEvent))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.LDWCriticalEvent))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OverSpeedCriticalEvent))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StabilityControlCriticalEvent))]
	public partial class CriticalEvent: RegionBasedAggregateRootEntity {

		[System.Runtime.Serialization.OptionalField()]
		private CriticalEventDetail[] CriticalEventDetailsField;

		[System.Runtime.Serialization.OptionalField()]
		private string CriticalEventIncidentType_IncidentTypeField;

		[System.Runtime.Serialization.OptionalField()]
		private string CriticalEventType_EventTypeField;

		[System.Runtime.Serialization.OptionalField()]
		private string DescriptionField;

		[System.Runtime.Serialization.OptionalField()]
		private System.DateTime DetailEndTimeField;

		[System.Runtime.Serialization.OptionalField()]
		private System.DateTime DetailStartTimeField;

		[System.Runtime.Serialization.OptionalField()]
		private System.TimeSpan DurationField;

		[System.Runtime.Serialization.OptionalField()]
		private System.Nullable<System.TimeSpan> EngineRunTimeField;

		[System.Runtime.Serialization.OptionalField()]
		private long EquipmentEntityKeyField;

		[System.Runtime.Serialization.OptionalField()]
		private System.DateTime EventTimeField;

		[System.Runtime.Serialization.OptionalField()]
		private LiquidVolume FuelLevelField;

		[System.Runtime.Serialization.OptionalField()]
		private string IgnitionState_IgnitionStatusField;

		[System.Runtime.Serialization.OptionalField()]
		private Distance OdometerField;

		[System.Runtime.Serialization.OptionalField()]
		private string PositionTextField;

		[System.Runtime.Serialization.OptionalField()]
		private long RegionEntityKey1Field;

		[System.Runtime.Serialization.OptionalField()]
		private string ReportLinkField;

		[System.Runtime.Serialization.OptionalField()]
		private string VINField;

		[System.Runtime.Serialization.OptionalField()]
		private System.Nullable<double> VoltageField;

		[System.Runtime.Serialization.OptionalField()]
		private System.Nullable<long> WorkerEntityKeyField;

		[System.Runtime.Serialization.OptionalField()]
		private long QuavitecRecordSidField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public CriticalEventDetail[] CriticalEventDetails {
			get {
				return this.CriticalEventDetailsField;
			}
			set {
				this.CriticalEventDetailsField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string CriticalEventIncidentType_IncidentType {
			get {
				return this.CriticalEventIncidentType_IncidentTypeField;
			}
			set {
				this.CriticalEventIncidentType_IncidentTypeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string CriticalEventType_EventType {
			get {
				return this.CriticalEventType_EventTypeField;
			}
			set {
				this.CriticalEventType_EventTypeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				this.DescriptionField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DetailEndTime {
			get {
				return this.DetailEndTimeField;
			}
			set {
				this.DetailEndTimeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DetailStartTime {
			get {
				return this.DetailStartTimeField;
			}
			set {
				this.DetailStartTimeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.TimeSpan Duration {
			get {
				return this.DurationField;
			}
			set {
				this.DurationField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan> EngineRunTime {
			get {
				return this.EngineRunTimeField;
			}
			set {
				this.EngineRunTimeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public long EquipmentEntityKey {
			get {
				return this.EquipmentEntityKeyField;
			}
			set {
				this.EquipmentEntityKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime EventTime {
			get {
				return this.EventTimeField;
			}
			set {
				this.EventTimeField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public LiquidVolume FuelLevel {
			get {
				return this.FuelLevelField;
			}
			set {
				this.FuelLevelField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string IgnitionState_IgnitionStatus {
			get {
				return this.IgnitionState_IgnitionStatusField;
			}
			set {
				this.IgnitionState_IgnitionStatusField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public Distance Odometer {
			get {
				return this.OdometerField;
			}
			set {
				this.OdometerField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string PositionText {
			get {
				return this.PositionTextField;
			}
			set {
				this.PositionTextField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RegionEntityKey")]
		public long RegionEntityKey1 {
			get {
				return this.RegionEntityKey1Field;
			}
			set {
				this.RegionEntityKey1Field = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ReportLink {
			get {
				return this.ReportLinkField;
			}
			set {
				this.ReportLinkField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string VIN {
			get {
				return this.VINField;
			}
			set {
				this.VINField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> Voltage {
			get {
				return this.VoltageField;
			}
			set {
				this.VoltageField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> WorkerEntityKey {
			get {
				return this.WorkerEntityKeyField;
			}
			set {
				this.WorkerEntityKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public long QuavitecRecordSid {
			get {
				return this.QuavitecRecordSidField;
			}
			set {
				this.QuavitecRecordSidField = value;
			}
		}
	}
}
