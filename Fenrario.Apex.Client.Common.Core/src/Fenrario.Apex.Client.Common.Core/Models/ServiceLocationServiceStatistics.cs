using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Helper to be used to get service location stats between a specified period of time
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ServiceLocationServiceStatistics", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationServiceStatistics : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        [System.Runtime.Serialization.OptionalField]
        private System.Collections.Generic.Dictionary<DayOfWeek, System.Collections.Generic.Dictionary<StopAlertFlags, int>> alertSummaryField;
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan averagePlanServiceWindowsEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan averagePlanServiceWindowsLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan averageServiceStartEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan averageServiceStartLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan averageServiceWindowsEarlyDurationField;
        [System.Runtime.Serialization.OptionalField]
        private System.TimeSpan averageServiceWindowsLateDurationField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities averageTotalDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities averageTotalPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities averageTotalPlannedDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities averageTotalPlannedPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private ServiceLocationServiceStatisticsDetail[] detailsField;
        [System.Runtime.Serialization.OptionalField]
        private int instancesPlanServiceWindowsEarlyField;
        [System.Runtime.Serialization.OptionalField]
        private int instancesPlanServiceWindowsLateField;
        [System.Runtime.Serialization.OptionalField]
        private int instancesServiceStartedEarlyField;
        [System.Runtime.Serialization.OptionalField]
        private int instancesServiceStartedLateField;
        [System.Runtime.Serialization.OptionalField]
        private int instancesServiceWindowsEarlyField;
        [System.Runtime.Serialization.OptionalField]
        private int instancesServiceWindowsLateField;
        [System.Runtime.Serialization.OptionalField]
        private int numberOfStopsField;
        [System.Runtime.Serialization.OptionalField]
        private System.Collections.Generic.Dictionary<DayOfWeek, int> numberOfStopsPerDayField;
        [System.Runtime.Serialization.OptionalField]
        private double percentMadePlanServiceWindowsField;
        [System.Runtime.Serialization.OptionalField]
        private double percentMadeServiceWindowsField;
        [System.Runtime.Serialization.OptionalField]
        private double percentServiceStartedOnTimeField;
        [System.Runtime.Serialization.OptionalField]
        private int plannedNumberOfStopsField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalPickupQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalPlannedDeliveryQuantitiesField;
        [System.Runtime.Serialization.OptionalField]
        private Quantities totalPlannedPickupQuantitiesField;

        /// <summary>
        /// Specifies the alerts summaries.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<DayOfWeek, System.Collections.Generic.Dictionary<StopAlertFlags, int>> AlertSummary
        {
            get
            {
                return this.alertSummaryField;
            }
            set
            {
                this.alertSummaryField = value;
            }
        }

        /// <summary>
        /// Specifies the average planned early duration for service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AveragePlanServiceWindowsEarlyDuration
        {
            get
            {
                return this.averagePlanServiceWindowsEarlyDurationField;
            }
            set
            {
                this.averagePlanServiceWindowsEarlyDurationField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AveragePlanServiceWindowsLateDuration
        {
            get
            {
                return this.averagePlanServiceWindowsLateDurationField;
            }
            set
            {
                this.averagePlanServiceWindowsLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the average early service start duration for service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AverageServiceStartEarlyDuration
        {
            get
            {
                return this.averageServiceStartEarlyDurationField;
            }
            set
            {
                this.averageServiceStartEarlyDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the average late service start duration for service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AverageServiceStartLateDuration
        {
            get
            {
                return this.averageServiceStartLateDurationField;
            }
            set
            {
                this.averageServiceStartLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the average early duration for service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AverageServiceWindowsEarlyDuration
        {
            get
            {
                return this.averageServiceWindowsEarlyDurationField;
            }
            set
            {
                this.averageServiceWindowsEarlyDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the average late duration for service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AverageServiceWindowsLateDuration
        {
            get
            {
                return this.averageServiceWindowsLateDurationField;
            }
            set
            {
                this.averageServiceWindowsLateDurationField = value;
            }
        }

        /// <summary>
        /// Specifies the average total deliveries for the service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities AverageTotalDeliveryQuantities
        {
            get
            {
                return this.averageTotalDeliveryQuantitiesField;
            }
            set
            {
                this.averageTotalDeliveryQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the average total pickups for the service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities AverageTotalPickupQuantities
        {
            get
            {
                return this.averageTotalPickupQuantitiesField;
            }
            set
            {
                this.averageTotalPickupQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the average total planned deliveries for the service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities AverageTotalPlannedDeliveryQuantities
        {
            get
            {
                return this.averageTotalPlannedDeliveryQuantitiesField;
            }
            set
            {
                this.averageTotalPlannedDeliveryQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the average total planned pickups for the service locations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities AverageTotalPlannedPickupQuantities
        {
            get
            {
                return this.averageTotalPlannedPickupQuantitiesField;
            }
            set
            {
                this.averageTotalPlannedPickupQuantitiesField = value;
            }
        }

        /// <summary>
        /// Specifies the details for service location service statistics.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceLocationServiceStatisticsDetail[] Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops where the planned service time window was missed early
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstancesPlanServiceWindowsEarly
        {
            get
            {
                return this.instancesPlanServiceWindowsEarlyField;
            }
            set
            {
                this.instancesPlanServiceWindowsEarlyField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops where the planned service time window was missed late
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstancesPlanServiceWindowsLate
        {
            get
            {
                return this.instancesPlanServiceWindowsLateField;
            }
            set
            {
                this.instancesPlanServiceWindowsLateField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops where the service start open window was missed early
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstancesServiceStartedEarly
        {
            get
            {
                return this.instancesServiceStartedEarlyField;
            }
            set
            {
                this.instancesServiceStartedEarlyField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops where the service start open window was missed late
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstancesServiceStartedLate
        {
            get
            {
                return this.instancesServiceStartedLateField;
            }
            set
            {
                this.instancesServiceStartedLateField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops where the service time window was missed early
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstancesServiceWindowsEarly
        {
            get
            {
                return this.instancesServiceWindowsEarlyField;
            }
            set
            {
                this.instancesServiceWindowsEarlyField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops where the service time window was missed late
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstancesServiceWindowsLate
        {
            get
            {
                return this.instancesServiceWindowsLateField;
            }
            set
            {
                this.instancesServiceWindowsLateField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfStops
        {
            get
            {
                return this.numberOfStopsField;
            }
            set
            {
                this.numberOfStopsField = value;
            }
        }

        /// <summary>
        /// Specifies the number of stops per day.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<DayOfWeek, int> NumberOfStopsPerDay
        {
            get
            {
                return this.numberOfStopsPerDayField;
            }
            set
            {
                this.numberOfStopsPerDayField = value;
            }
        }

        /// <summary>
        /// Specifies the percentage of stops that met the planned service window constraint
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentMadePlanServiceWindows
        {
            get
            {
                return this.percentMadePlanServiceWindowsField;
            }
            set
            {
                this.percentMadePlanServiceWindowsField = value;
            }
        }

        /// <summary>
        /// Specifies the percentage of stops that met the service window constraint
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentMadeServiceWindows
        {
            get
            {
                return this.percentMadeServiceWindowsField;
            }
            set
            {
                this.percentMadeServiceWindowsField = value;
            }
        }

        /// <summary>
        /// Specifies the percentage of stops that match the service start open window
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentServiceStartedOnTime
        {
            get
            {
                return this.percentServiceStartedOnTimeField;
            }
            set
            {
                this.percentServiceStartedOnTimeField = value;
            }
        }

        /// <summary>
        /// Specifies the number of planned stops
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlannedNumberOfStops
        {
            get
            {
                return this.plannedNumberOfStopsField;
            }
            set
            {
                this.plannedNumberOfStopsField = value;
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
        /// Specifies the total planned deliveries for the service location.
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
        /// Specifies the total planned pickups for the service location.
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
