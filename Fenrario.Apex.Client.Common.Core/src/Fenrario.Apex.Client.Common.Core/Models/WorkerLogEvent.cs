/*
 * Turns the generated creation-method and event-type strings into WorkerLogCreationMethod and
 * WorkerLogEventType enums, parsing on each get and writing the name on each set.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class WorkerLogEvent : RegionBasedAggregateRootEntity {
		[System.Runtime.Serialization.DataMemberAttribute()]
		public WorkerLogCreationMethod CreationMethod {
			get {
				WorkerLogCreationMethod creationMethod;
				Enum.TryParse( WorkerLogCreationMethod_CreationMethod, out creationMethod );
				return creationMethod;
			}
			set {
				WorkerLogCreationMethod_CreationMethod = value.ToString( );
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public WorkerLogEventType EventType {
			get {
				WorkerLogEventType eventType;
				// A failed parse, including one on null text, returns the zero value of
				// WorkerLogEventType.
				Enum.TryParse( WorkerLogEventType_EventType, out eventType );
				return eventType;
			}
			set {
				WorkerLogEventType_EventType = value.ToString( );
			}
		}
	}
}
