/*
 * Adds typed enum views over the string fields of the generated CriticalEvent half; each getter
 * parses the stored text and each setter writes the enum name back, so the string field is the
 * only store.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class CriticalEvent: RegionBasedAggregateRootEntity {
		[System.Runtime.Serialization.DataMemberAttribute()]
		public CriticalEventIncidentType IncidentType {
			get {
				CriticalEventIncidentType incidentType;
				// Null or unknown text makes TryParse fail and yield the zero value, with no
				// exception.
				Enum.TryParse( CriticalEventIncidentType_IncidentType, out incidentType );
				return incidentType;
			}
			set {
				CriticalEventIncidentType_IncidentType = value.ToString( );
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public CriticalEventType EventType {
			get {
				CriticalEventType eventType;
				Enum.TryParse( CriticalEventType_EventType, out eventType );
				return eventType;
			}
			set {
				CriticalEventType_EventType = value.ToString( );
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public IgnitionState IgnitionStatus {
			get {
				IgnitionState ignitionStatus;
				Enum.TryParse( IgnitionState_IgnitionStatus, out ignitionStatus );
				return ignitionStatus;
			}
			set {
				IgnitionState_IgnitionStatus = value.ToString( );
			}
		}
	}
}
