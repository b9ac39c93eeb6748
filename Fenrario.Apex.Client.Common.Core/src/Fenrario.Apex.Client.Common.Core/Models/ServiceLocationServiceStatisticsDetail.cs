using Fenrario.Base.TimeZone;
using System;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Helper to be used to get daily data for service location service statistics
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ServiceLocationServiceStatisticsDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationServiceStatisticsDetail : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        [System.Runtime.Serialization.OptionalField]
        private StopAlertFlags alertsField;
        [System.Runtime.Serialization.OptionalField]
        private QualityPairedDateTime arrivalTimeField;
        [System.Runtime.Serialization.OptionalField]
        private bool hasBeenDepartedFromField;
        [System.Runtime.Serialization.OptionalField]
        private bool isCancelledField;
        [System.Runtime.Serialization.OptionalField]
        private WorldTimeZone localTimeZoneField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> missedOpenCloseEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> missedOpenCloseLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> missedServiceWindowsEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> missedServiceWindowsLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private ServiceableStopOpenCloseDetail[] openCloseDetailsField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.DateTime> plannedArrivalTimeField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> plannedMissedOpenCloseEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> plannedMissedOpenCloseLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> plannedMissedServiceWindowsEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> plannedMissedServiceWindowsLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.DateTime> plannedServiceStartTimeField;
        [System.Runtime.Serialization.OptionalField]
        private string routeIdentifierField;
        [System.Runtime.Serialization.OptionalField]
        private string serviceLocationDescriptionField;
        [System.Runtime.Serialization.OptionalField]
        private string serviceLocationIdentiferField;
        [System.Runtime.Serialization.OptionalField]
        private string serviceStartDateField;
        [System.Runtime.Serialization.OptionalField]
        private QualityPairedDateTime serviceStartTimeField;
        [System.Runtime.Serialization.OptionalField]
        private ServiceableStopServiceWindowDetail[] serviceWindowDetailsField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalPlannedDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalPlannedPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> totalPlannedServiceTimeField;
        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<System.TimeSpan> totalServiceTimeField;

        /// <summary>
        /// Specifies the alerts associated with a service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StopAlertFlags Alerts
        {
            get
            {
                return this.alertsField;
            }
            set
            {
                this.alertsField = value;
            }
        }

        /// <summary>
        /// Specifies the arrival time for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime ArrivalTime
        {
            get
            {
                return this.arrivalTimeField;
            }
            set
            {
                this.arrivalTimeField = value;
            }
        }

        /// <summary>
        /// Specifies that the vehicle has departed from the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBeenDepartedFrom
        {
            get
            {
                return this.hasBeenDepartedFromField;
            }
            set
            {
                this.hasBeenDepartedFromField = value;
            }
        }

        /// <summary>
        /// Specifies that the service location has been canceled.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCancelled
        {
            get
            {
                return this.isCancelledField;
            }
            set
            {
                this.isCancelledField = value;
            }
        }

        /// <summary>
        /// Specifies the time zone for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone LocalTimeZone
        {
            get
            {
                return this.localTimeZoneField;
            }
            set
            {
                this.localTimeZoneField = value;
            }
        }

        /// <summary>
        /// Specifies the value that represents the early time interval in which a service location can be opened or closed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MissedOpenCloseEarlyDuration
        {
            get
            {
                return this.missedOpenCloseEarlyDurationField;
            }
            set
            {
                this.missedOpenCloseEarlyDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the value that represents the late time interval in which a service location can be opened or closed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MissedOpenCloseLateDuration
        {
            get
            {
                return this.missedOpenCloseLateDurationField;
            }
            set
            {
                this.missedOpenCloseLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the duration of missed service window early violation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MissedServiceWindowsEarlyDuration
        {
            get
            {
                return this.missedServiceWindowsEarlyDurationField;
            }
            set
            {
                this.missedServiceWindowsEarlyDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the duration of missed service window late violation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MissedServiceWindowsLateDuration
        {
            get
            {
                return this.missedServiceWindowsLateDurationField;
            }
            set
            {
                this.missedServiceWindowsLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the open and close hours for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceableStopOpenCloseDetail[] OpenCloseDetails
        {
            get
            {
                return this.openCloseDetailsField;
            }
            set
            {
                this.openCloseDetailsField = value;
            }
        }

        /// <summary>
        /// Specifies the planned arrival time for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlannedArrivalTime
        {
            get
            {
                return this.plannedArrivalTimeField;
            }
            set
            {
                this.plannedArrivalTimeField = value;
            }
        }

        /// <summary>
        /// Specifies the planned value that represents the early time interval in which a service location can be opened or closed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedOpenCloseEarlyDuration
        {
            get
            {
                return this.plannedMissedOpenCloseEarlyDurationField;
            }
            set
            {
                this.plannedMissedOpenCloseEarlyDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the planned value that represents the late time interval in which a service location can be opened or closed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedOpenCloseLateDuration
        {
            get
            {
                return this.plannedMissedOpenCloseLateDurationField;
            }
            set
            {
                this.plannedMissedOpenCloseLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the duration of missed planned service time windows early violation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedServiceWindowsEarlyDuration
        {
            get
            {
                return this.plannedMissedServiceWindowsEarlyDurationField;
            }
            set
            {
                this.plannedMissedServiceWindowsEarlyDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the duration of missed planned service time windows late violation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedServiceWindowsLateDuration
        {
            get
            {
                return this.plannedMissedServiceWindowsLateDurationField;
            }
            set
            {
                this.plannedMissedServiceWindowsLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the planned service start time for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlannedServiceStartTime
        {
            get
            {
                return this.plannedServiceStartTimeField;
            }
            set
            {
                this.plannedServiceStartTimeField = value;
            }
        }

        /// <summary>
        /// Specifies the route to the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier
        {
            get
            {
                return this.routeIdentifierField;
            }
            set
            {
                this.routeIdentifierField = value;
            }
        }

        /// <summary>
        /// Specifies the description of the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationDescription
        {
            get
            {
                return this.serviceLocationDescriptionField;
            }
            set
            {
                this.serviceLocationDescriptionField = value;
            }
        }

        /// <summary>
        /// Specifies the serviceable stop name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationIdentifer
        {
            get
            {
                return this.serviceLocationIdentiferField;
            }
            set
            {
                this.serviceLocationIdentiferField = value;
            }
        }

        /// <summary>
        /// Specifies the date that the service started on, if applicable
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceStartDate
        {
            get
            {
                return this.serviceStartDateField;
            }
            set
            {
                this.serviceStartDateField = value;
            }
        }

        /// <summary>
        /// Specifies the start time for the service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime ServiceStartTime
        {
            get
            {
                return this.serviceStartTimeField;
            }
            set
            {
                this.serviceStartTimeField = value;
            }
        }

        /// <summary>
        /// Specifies the service windows for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceableStopServiceWindowDetail[] ServiceWindowDetails
        {
            get
            {
                return this.serviceWindowDetailsField;
            }
            set
            {
                this.serviceWindowDetailsField = value;
            }
        }

        /// <summary>
        /// Specifies the total deliveries for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities TotalDeliveryQuantities
        {
            get
            {
                return this.totalDeliveryQuantitiesField;
            }
            set
            {
                this.totalDeliveryQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the total pickups for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities TotalPickupQuantities
        {
            get
            {
                return this.totalPickupQuantitiesField;
            }
            set
            {
                this.totalPickupQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the planned deliveries for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities TotalPlannedDeliveryQuantities
        {
            get
            {
                return this.totalPlannedDeliveryQuantitiesField;
            }
            set
            {
                this.totalPlannedDeliveryQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the planned pickups for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities TotalPlannedPickupQuantities
        {
            get
            {
                return this.totalPlannedPickupQuantitiesField;
            }
            set
            {
                this.totalPlannedPickupQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the planned service time for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> TotalPlannedServiceTime
        {
            get
            {
                return this.totalPlannedServiceTimeField;
            }
            set
            {
                this.totalPlannedServiceTimeField = value;
            }
        }

        /// <summary>
        /// Specifies the service time for the service location.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> TotalServiceTime
        {
            get
            {
                return this.totalServiceTimeField;
            }
            set
            {
                this.totalServiceTimeField = value;
            }
        }

        /// <summary>
        /// Specifies the arrival time offset from planned arrival time.
        /// </summary>
        public System.Nullable<TimeSpan> ActualVersusPlannedArrivalTime
        {
            get
            {
                if (!PlannedArrivalTime.HasValue || !(ArrivalTime != null))
                {
                    return new Nullable<System.TimeSpan>();
                }
                return ArrivalTime.Value.Subtract(PlannedArrivalTime.Value);
            }
        }

        /// <summary>
        /// Specifies the day of the week for the arrival date.
        /// </summary>
        public Nullable<DayOfWeek> ArrivalDayOfWeek
        {
            get
            {
                return (ArrivalTime == null) ? (Nullable<DayOfWeek>)null : (DayOfWeek)LocalTimeZone.ToBaseWorldTimeZone().FromUniversalTime(ArrivalTime.Value).DayOfWeek;
            }
        }

        /// <summary>
        /// Specifies the variances between planned and actual delivery quantities.
        /// </summary>
        public Quantities ActualPlanDeliveryVariance
        {
            get
            {
                if(TotalDeliveryQuantities == null || TotalPlannedDeliveryQuantities == null)
                {
                    return new Quantities();
                }
                return new Quantities()
                {
                    Size1 = TotalDeliveryQuantities.Size1 - TotalPlannedDeliveryQuantities.Size1,
                    Size2 = TotalDeliveryQuantities.Size2 - TotalPlannedDeliveryQuantities.Size2,
                    Size3 = TotalDeliveryQuantities.Size3 - TotalPlannedDeliveryQuantities.Size3
                };
            }
        }

        /// <summary>
        /// Specifies the variances between planned and actual pickup quantities.
        /// </summary>
        public Quantities ActualPlanPickupVariance
        {
            get
            {
                if (TotalPlannedPickupQuantities == null || TotalPickupQuantities == null)
                {
                    return new Quantities();
                }
                return new Quantities()
                {
                    Size1 = TotalPickupQuantities.Size1 - TotalPlannedPickupQuantities.Size1,
                    Size2 = TotalPickupQuantities.Size2 - TotalPlannedPickupQuantities.Size2,
                    Size3 = TotalPickupQuantities.Size3 - TotalPlannedPickupQuantities.Size3
                };
            }
        }

        /// <summary>
        /// Specifies the duration of missed time window.
        /// </summary>
        public Nullable<System.TimeSpan> MissedServiceWindowDuration
        {
            get
            {
                if(MissedServiceWindowsEarlyDuration == null && MissedServiceWindowsLateDuration == null)
                {
                    return null;
                }
                return MissedServiceWindowsEarlyDuration.HasValue && (int)MissedServiceWindowsEarlyDuration.Value.TotalMinutes > 0 ? (Nullable<System.TimeSpan>)new System.TimeSpan(0, -1 * (int)MissedServiceWindowsEarlyDuration.Value.TotalMinutes, 0) : MissedServiceWindowsLateDuration;
            }
        }

        /// <summary>
        /// Specifies the duration of planned missed time window.
        /// </summary>
        public Nullable<System.TimeSpan> PlannedMissedServiceWindowDuration
        {
            get
            {
                if (PlannedMissedServiceWindowsEarlyDuration == null && PlannedMissedServiceWindowsLateDuration == null)
                {
                    return null;
                }
                return PlannedMissedServiceWindowsEarlyDuration.HasValue && (int)PlannedMissedServiceWindowsEarlyDuration.Value.TotalMinutes > 0 ? (Nullable<System.TimeSpan>)new System.TimeSpan(0, -1 * (int)PlannedMissedServiceWindowsEarlyDuration.Value.TotalMinutes, 0) : PlannedMissedServiceWindowsLateDuration;
            }
        }

        /// <summary>
        /// Specifies the planned arrival time display group which includes value, day of the week and string.
        /// </summary>
        public DateTimeDisplayGroup PlannedArrivalTimeDisplayGroup
        {
            get
            {
                return new DateTimeDisplayGroup(PlannedArrivalTime, LocalTimeZone);
            }
        }

        /// <summary>
        /// Specifies the service arrival time display group which includes value, day of the week and string.
        /// </summary>
        public DateTimeDisplayGroup ArrivalTimeDisplayGroup
        {
            get
            {
                return new DateTimeDisplayGroup(ArrivalTime, LocalTimeZone);
            }
        }

        /// <summary>
        /// Specifies the total deliveries for size 1.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize1
        {
            get
            {
                if(TotalDeliveryQuantities == null)
                {
                    return null;
                }
                else
                {
                    return new QualityPairedSize(TotalDeliveryQuantities.Size1, QualityForSize());
                }
            }
        }

        /// <summary>
        /// Specifies the total deliveries for size 2.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize2
        {
            get
            {
                if (TotalDeliveryQuantities == null)
                {
                    return null;
                }
                else
                {
                    return new QualityPairedSize(TotalDeliveryQuantities.Size2, QualityForSize());
                }
            }
        }

        /// <summary>
        /// Specifies the total deliveries for size 3.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize3
        {
            get
            {
                if (TotalDeliveryQuantities == null)
                {
                    return null;
                }
                else
                {
                    return new QualityPairedSize(TotalDeliveryQuantities.Size3, QualityForSize());
                }
            }
        }

        /// <summary>
        /// Specifies the total pickups for size 1.
        /// </summary>
        public QualityPairedSize TotalPickupQuantitiesSize1
        {
            get
            {
                if (TotalPickupQuantities == null)
                {
                    return null;
                }
                else
                {
                    return new QualityPairedSize(TotalPickupQuantities.Size1, QualityForSize());
                }
            }
        }

        /// <summary>
        /// Specifies the total pickups for size 2.
        /// </summary>
        public QualityPairedSize TotalPickupQuantitiesSize2
        {
            get
            {
                if (TotalPickupQuantities == null)
                {
                    return null;
                }
                else
                {
                    return new QualityPairedSize(TotalPickupQuantities.Size2, QualityForSize());
                }
            }
        }

        /// <summary>
        /// Specifies the total pickups for size 3.
        /// </summary>
        public QualityPairedSize TotalPickupQuantitiesSize3
        {
            get
            {
                if (TotalPickupQuantities == null)
                {
                    return null;
                }
                else
                {
                    return new QualityPairedSize(TotalPickupQuantities.Size3, QualityForSize());
                }
            }
        }

        private DataQuality QualityForSize()
        {
            var quality = DataQuality.Projected;
            if (ArrivalTime != null && HasBeenDepartedFrom)
            {
                quality = ArrivalTime.Quality.ToQuantityDataQuality();
            }
            return quality;
        }

        [NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
    }
}
