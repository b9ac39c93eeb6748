using System;
using System.CodeDom.Compiler;

namespace Fenrario.Apex.Client.Common.Core.Models {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="WorkerLogEvent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
		"ataContracts.HOS")]
	public partial class WorkerLogEvent: RegionBasedAggregateRootEntity {

		[System.Runtime.Serialization.OptionalField()]
		private Coordinate CoordinateField;

		[System.Runtime.Serialization.OptionalField()]
		private System.Nullable<long> DeviceEntityKeyField;

		[System.Runtime.Serialization.OptionalField()]
		private System.Nullable<System.DateTime> EditTimestampField;

		[System.Runtime.Serialization.OptionalField()]
		private System.TimeSpan EventDurationField;

		[System.Runtime.Serialization.OptionalField()]
		private bool IsCurrentField;

		[System.Runtime.Serialization.OptionalField()]
		private string LocationDetailField;

		[System.Runtime.Serialization.OptionalField()]
		private Distance OdometerField;

		[System.Runtime.Serialization.OptionalField()]
		private string RemarkField;

		[System.Runtime.Serialization.OptionalField()]
		private bool SensorFailureField;

		[System.Runtime.Serialization.OptionalField()]
		private int SequenceField;

		[System.Runtime.Serialization.OptionalField()]
		private System.DateTime TimestampField;

		[System.Runtime.Serialization.OptionalField()]
		private long WorkerEntityKeyField;

		[System.Runtime.Serialization.OptionalField()]
		private string WorkerLogCreationMethod_CreationMethodField;

		[System.Runtime.Serialization.OptionalField()]
		private string WorkerLogEventType_EventTypeField;

		[System.Runtime.Serialization.OptionalField()]
		private long QuavitecRecordSidField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public Coordinate Coordinate {
			get {
				return this.CoordinateField;
			}
			set {
				this.CoordinateField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> DeviceEntityKey {
			get {
				return this.DeviceEntityKeyField;
			}
			set {
				this.DeviceEntityKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> EditTimestamp {
			get {
				return this.EditTimestampField;
			}
			set {
				this.EditTimestampField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.TimeSpan EventDuration {
			get {
				return this.EventDurationField;
			}
			set {
				this.EventDurationField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsCurrent {
			get {
				return this.IsCurrentField;
			}
			set {
				this.IsCurrentField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string LocationDetail {
			get {
				return this.LocationDetailField;
			}
			set {
				this.LocationDetailField = value;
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
		public string Remark {
			get {
				return this.RemarkField;
			}
			set {
				this.RemarkField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SensorFailure {
			get {
				return this.SensorFailureField;
			}
			set {
				this.SensorFailureField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Sequence {
			get {
				return this.SequenceField;
			}
			set {
				this.SequenceField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime Timestamp {
			get {
				return this.TimestampField;
			}
			set {
				this.TimestampField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public long WorkerEntityKey {
			get {
				return this.WorkerEntityKeyField;
			}
			set {
				this.WorkerEntityKeyField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string WorkerLogCreationMethod_CreationMethod {
			get {
				return this.WorkerLogCreationMethod_CreationMethodField;
			}
			set {
				this.WorkerLogCreationMethod_CreationMethodField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string WorkerLogEventType_EventType {
			get {
				return this.WorkerLogEventType_EventTypeField;
			}
			set {
				this.WorkerLogEventType_EventTypeField = value;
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
