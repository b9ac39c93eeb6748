using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LogDetailDto", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class LogDetailDto : ImmutableObject
    {
        [OptionalField]
        private string CityNameField;

        [OptionalField]
        private string CommentField;

        [OptionalField]
        private Coordinate CoordinateField;

        [OptionalField]
        private bool CurrentField;

        [OptionalField]
        private string DriverIDField;

        [OptionalField]
        private Nullable<System.DateTime> EditedDateField;

        [OptionalField]
        private string EventTypeField;

        [OptionalField]
        private string LocationNameField;

        [OptionalField]
        private Nullable<System.DateTime> ModifiedDateField;

        [OptionalField]
        private string RecordSIDField;

        [OptionalField]
        private System.DateTime RecordTimeField;

        [OptionalField]
        private System.DateTime RecordTimeUTCField;

        [OptionalField]
        private string RemarkField;

        [OptionalField]
        private string RowIDField;

        [OptionalField]
        private string SequenceField;

        [OptionalField]
        private string SiteIDField;

        [OptionalField]
        private string StateNameField;

        [OptionalField]
        private string VehicleIDField;


        [DataMember()]
        public string CityName
        {
            get
            {
                return CityNameField;
            }
            set
            {
                CityNameField = value;
            }
        }

        [DataMember()]
        public string Comment
        {
            get
            {
                return CommentField;
            }
            set
            {
                CommentField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate
        {
            get
            {
                return CoordinateField;
            }
            set
            {
                CoordinateField = value;
            }
        }

        [DataMember()]
        public bool Current
        {
            get
            {
                return CurrentField;
            }
            set
            {
                CurrentField = value;
            }
        }

        [DataMember()]
        public string DriverID
        {
            get
            {
                return DriverIDField;
            }
            set
            {
                DriverIDField = value;
            }
        }

        [DataMember()]
        public Nullable<System.DateTime> EditedDate
        {
            get
            {
                return EditedDateField;
            }
            set
            {
                EditedDateField = value;
            }
        }

        [DataMember()]
        public string EventType
        {
            get
            {
                return EventTypeField;
            }
            set
            {
                EventTypeField = value;
            }
        }

        [DataMember()]
        public string LocationName
        {
            get
            {
                return LocationNameField;
            }
            set
            {
                LocationNameField = value;
            }
        }

        [DataMember()]
        public Nullable<System.DateTime> ModifiedDate
        {
            get
            {
                return ModifiedDateField;
            }
            set
            {
                ModifiedDateField = value;
            }
        }

        [DataMember()]
        public string RecordSID
        {
            get
            {
                return RecordSIDField;
            }
            set
            {
                RecordSIDField = value;
            }
        }

        [DataMember()]
        public System.DateTime RecordTime
        {
            get
            {
                return RecordTimeField;
            }
            set
            {
                RecordTimeField = value;
            }
        }

        [DataMember()]
        public System.DateTime RecordTimeUTC
        {
            get
            {
                return RecordTimeUTCField;
            }
            set
            {
                RecordTimeUTCField = value;
            }
        }

        [DataMember()]
        public string Remark
        {
            get
            {
                return RemarkField;
            }
            set
            {
                RemarkField = value;
            }
        }

        [DataMember()]
        public string RowID
        {
            get
            {
                return RowIDField;
            }
            set
            {
                RowIDField = value;
            }
        }

        [DataMember()]
        public string Sequence
        {
            get
            {
                return SequenceField;
            }
            set
            {
                SequenceField = value;
            }
        }

        [DataMember()]
        public string SiteID
        {
            get
            {
                return SiteIDField;
            }
            set
            {
                SiteIDField = value;
            }
        }

        [DataMember()]
        public string StateName
        {
            get
            {
                return StateNameField;
            }
            set
            {
                StateNameField = value;
            }
        }

        [DataMember()]
        public string VehicleID
        {
            get
            {
                return VehicleIDField;
            }
            set
            {
                VehicleIDField = value;
            }
        }
    }


    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DriverLogEvent", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class DriverLogEvent : ImmutableObject
    {
        [OptionalField]
        private string DriverIdField;

        [OptionalField]
        private string DriverNameField;

        [OptionalField]
        private EventLogDetail[] EventListField;

        [OptionalField]
        private string OrganizationIdField;

        [OptionalField]
        private string OrganizationNameField;

        [OptionalField]
        private string TimeZoneField;

        [OptionalField]
        private ViolationLogDetail[] ViolationListField;

        [DataMember()]
        public string DriverId
        {
            get
            {
                return DriverIdField;
            }
            set
            {
                DriverIdField = value;
            }
        }

        [DataMember()]
        public string DriverName
        {
            get
            {
                return DriverNameField;
            }
            set
            {
                DriverNameField = value;
            }
        }

        [DataMember()]
        public EventLogDetail[] EventList
        {
            get
            {
                return EventListField;
            }
            set
            {
                EventListField = value;
            }
        }

        [DataMember()]
        public string OrganizationId
        {
            get
            {
                return OrganizationIdField;
            }
            set
            {
                OrganizationIdField = value;
            }
        }

        [DataMember()]
        public string OrganizationName
        {
            get
            {
                return OrganizationNameField;
            }
            set
            {
                OrganizationNameField = value;
            }
        }

        [DataMember()]
        public string TimeZone
        {
            get
            {
                return TimeZoneField;
            }
            set
            {
                TimeZoneField = value;
            }
        }

        [DataMember()]
        public ViolationLogDetail[] ViolationList
        {
            get
            {
                return ViolationListField;
            }
            set
            {
                ViolationListField = value;
            }
        }
    }


    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EventLogDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class EventLogDetail : ImmutableObject
    {
        [OptionalField]
        private string ActivityField;

        [OptionalField]
        private string CoDriverIdField;

        [OptionalField]
        private String CoDriverNameField;

        [OptionalField]
        private String CommentField;

        [OptionalField]
        private System.Nullable<bool> ConfirmedField;

        [OptionalField]
        private Coordinate CoordinateField;

        [OptionalField]
        private System.Nullable<bool> CurrentField;

        [OptionalField]
        private System.Nullable<double> DistanceField;

        [OptionalField]
        private System.Nullable<long> DistanceSinceLastEventField;

        [OptionalField]
        private System.Nullable<int> DurationField;

        [OptionalField]
        private System.Nullable<long> DurationSinceLastEventField;

        [OptionalField]
        private string EditField;

        [OptionalField]
        private System.Nullable<System.DateTime> EditedDateField;

        [OptionalField]
        private System.Nullable<long> EldEventCodeField;

        [OptionalField]
        private System.Nullable<System.Guid> EventGuidField;

        [OptionalField]
        private string EventTypeField;

        [OptionalField]
        private System.Nullable<bool> HazmatOnDutyRestField;

        [OptionalField]
        private String LocationNameField;

        [OptionalField]
        private System.Nullable<bool> MarkForDeleteField;

        [OptionalField]
        private System.Nullable<System.DateTime> ModifiedDateField;

        [OptionalField]
        private Distance OdometerField;

        [OptionalField]
        private System.Nullable<long> RecordSIDField;

        [OptionalField]
        private System.Nullable<System.DateTime> RecordTimeField;

        [OptionalField]
        private System.Nullable<System.DateTime> RecordTimeUTCField;

        [OptionalField]
        private string RemarkField;

        [OptionalField]
        private String TrailerIdField;

        [OptionalField]
        private String VehicleIDField;

        [OptionalField]
        private System.Nullable<bool> WaitingInOilWellField;

        [DataMember()]
        public string Activity
        {
            get
            {
                return ActivityField;
            }
            set
            {
                ActivityField = value;
            }
        }

        [DataMember()]
        public string CoDriverId
        {
            get
            {
                return CoDriverIdField;
            }
            set
            {
                CoDriverIdField = value;
            }
        }

        [DataMember()]
        public String CoDriverName
        {
            get
            {
                return CoDriverNameField;
            }
            set
            {
                CoDriverNameField = value;
            }
        }

        [DataMember()]
        public String Comment
        {
            get
            {
                return CommentField;
            }
            set
            {
                CommentField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> Confirmed
        {
            get
            {
                return ConfirmedField;
            }
            set
            {
                ConfirmedField = value;
            }
        }

        [DataMember()]
        public Coordinate Coordinate
        {
            get
            {
                return CoordinateField;
            }
            set
            {
                CoordinateField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> Current
        {
            get
            {
                return CurrentField;
            }
            set
            {
                CurrentField = value;
            }
        }

        [DataMember()]
        public System.Nullable<double> Distance
        {
            get
            {
                return DistanceField;
            }
            set
            {
                DistanceField = value;
            }
        }

        [DataMember()]
        public System.Nullable<long> DistanceSinceLastEvent
        {
            get
            {
                return DistanceSinceLastEventField;
            }
            set
            {
                DistanceSinceLastEventField = value;
            }
        }

        [DataMember()]
        public System.Nullable<int> Duration
        {
            get
            {
                return DurationField;
            }
            set
            {
                DurationField = value;
            }
        }

        [DataMember()]
        public System.Nullable<long> DurationSinceLastEvent
        {
            get
            {
                return DurationSinceLastEventField;
            }
            set
            {
                DurationSinceLastEventField = value;
            }
        }

        [DataMember()]
        public string Edit
        {
            get
            {
                return EditField;
            }
            set
            {
                EditField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.DateTime> EditedDate
        {
            get
            {
                return EditedDateField;
            }
            set
            {
                EditedDateField = value;
            }
        }

        [DataMember()]
        public System.Nullable<long> EldEventCode
        {
            get
            {
                return EldEventCodeField;
            }
            set
            {
                EldEventCodeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.Guid> EventGuid
        {
            get
            {
                return EventGuidField;
            }
            set
            {
                EventGuidField = value;
            }
        }

        [DataMember()]
        public string EventType
        {
            get
            {
                return EventTypeField;
            }
            set
            {
                EventTypeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> HazmatOnDutyRest
        {
            get
            {
                return HazmatOnDutyRestField;
            }
            set
            {
                HazmatOnDutyRestField = value;
            }
        }

        [DataMember()]
        public String LocationName
        {
            get
            {
                return LocationNameField;
            }
            set
            {
                LocationNameField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> MarkForDelete
        {
            get
            {
                return MarkForDeleteField;
            }
            set
            {
                MarkForDeleteField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.DateTime> ModifiedDate
        {
            get
            {
                return ModifiedDateField;
            }
            set
            {
                ModifiedDateField = value;
            }
        }

        [DataMember()]
        public Distance Odometer
        {
            get
            {
                return OdometerField;
            }
            set
            {
                OdometerField = value;
            }
        }

        [DataMember()]
        public System.Nullable<long> RecordSID
        {
            get
            {
                return RecordSIDField;
            }
            set
            {
                RecordSIDField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.DateTime> RecordTime
        {
            get
            {
                return RecordTimeField;
            }
            set
            {
                RecordTimeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.DateTime> RecordTimeUTC
        {
            get
            {
                return RecordTimeUTCField;
            }
            set
            {
                RecordTimeUTCField = value;
            }
        }

        [DataMember()]
        public string Remark
        {
            get
            {
                return RemarkField;
            }
            set
            {
                RemarkField = value;
            }
        }

        [DataMember()]
        public String TrailerId
        {
            get
            {
                return TrailerIdField;
            }
            set
            {
                TrailerIdField = value;
            }
        }

        [DataMember()]
        public String VehicleID
        {
            get
            {
                return VehicleIDField;
            }
            set
            {
                VehicleIDField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> WaitingInOilWell
        {
            get
            {
                return WaitingInOilWellField;
            }
            set
            {
                WaitingInOilWellField = value;
            }
        }
    }


    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ViolationLogDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ViolationLogDetail : ImmutableObject
    {
        [OptionalField]
        private System.Nullable<System.DateTime> CreateTimeField;

        [OptionalField]
        private System.Nullable<int> DriverSidField;

        [OptionalField]
        private string HosRuleDescriptionField;

        [OptionalField]
        private string HosRuleNameField;

        [OptionalField]
        private System.Nullable<double> LatitudeField;

        [OptionalField]
        private string LocationNameField;

        [OptionalField]
        private System.Nullable<double> LongitudeField;

        [OptionalField]
        private System.Nullable<bool> MarkForDeleteField;

        [OptionalField]
        private System.Nullable<System.DateTime> RecordTimeField;

        [OptionalField]
        private string RemarkField;

        [OptionalField]
        private System.Nullable<int> SidField;

        [OptionalField]
        private string ViolationTextField;

        [OptionalField]
        private string ViolationTypeField;

        [OptionalField]
        private System.Nullable<int> ViolationTypeSidField;

        [DataMember()]
        public System.Nullable<System.DateTime> CreateTime
        {
            get
            {
                return CreateTimeField;
            }
            set
            {
                CreateTimeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<int> DriverSid
        {
            get
            {
                return DriverSidField;
            }
            set
            {
                DriverSidField = value;
            }
        }

        [DataMember()]
        public string HosRuleDescription
        {
            get
            {
                return HosRuleDescriptionField;
            }
            set
            {
                HosRuleDescriptionField = value;
            }
        }

        [DataMember()]
        public string HosRuleName
        {
            get
            {
                return HosRuleNameField;
            }
            set
            {
                HosRuleNameField = value;
            }
        }

        [DataMember()]
        public System.Nullable<double> Latitude
        {
            get
            {
                return LatitudeField;
            }
            set
            {
                LatitudeField = value;
            }
        }

        [DataMember()]
        public string LocationName
        {
            get
            {
                return LocationNameField;
            }
            set
            {
                LocationNameField = value;
            }
        }

        [DataMember()]
        public System.Nullable<double> Longitude
        {
            get
            {
                return LongitudeField;
            }
            set
            {
                LongitudeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<bool> MarkForDelete
        {
            get
            {
                return MarkForDeleteField;
            }
            set
            {
                MarkForDeleteField = value;
            }
        }

        [DataMember()]
        public System.Nullable<System.DateTime> RecordTime
        {
            get
            {
                return RecordTimeField;
            }
            set
            {
                RecordTimeField = value;
            }
        }

        [DataMember()]
        public string Remark
        {
            get
            {
                return RemarkField;
            }
            set
            {
                RemarkField = value;
            }
        }

        [DataMember()]
        public System.Nullable<int> Sid
        {
            get
            {
                return SidField;
            }
            set
            {
                SidField = value;
            }
        }

        [DataMember()]
        public string ViolationText
        {
            get
            {
                return ViolationTextField;
            }
            set
            {
                ViolationTextField = value;
            }
        }

        [DataMember()]
        public string ViolationType
        {
            get
            {
                return ViolationTypeField;
            }
            set
            {
                ViolationTypeField = value;
            }
        }

        [DataMember()]
        public System.Nullable<int> ViolationTypeSid
        {
            get
            {
                return ViolationTypeSidField;
            }
            set
            {
                ViolationTypeSidField = value;
            }
        }
    }

}
