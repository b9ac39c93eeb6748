namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "RouteScoresPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RouteScoresPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool BuildingDeliverySequenceViolationsMetricField;
        [OptionalField]
        private bool DistanceMetricField;
        [OptionalField]
        private bool DistanceOutsideOfCellMetricField;
        [OptionalField]
        private bool NonTemplateStopsInIllegalPositionMetricField;
        [OptionalField]
        private bool QuantitiesNormalizedVarianceMetricField;
        [OptionalField]
        private bool RouteLastTotalPenaltyField;
        [OptionalField]
        private bool RunTimeVarianceMetricField;
        [OptionalField]
        private bool StopDistanceFromCentroidMetricField;
        [OptionalField]
        private bool TemplateStopsMissingMetricField;
        [OptionalField]
        private bool TemplateStopsOutOfSequenceMetricField;
        [OptionalField]
        private bool TimeOverPreferredTimeMetricField;
        [OptionalField]
        private bool WeightedMissedTimeWindowMetricField;

        [DataMember]
        public bool BuildingDeliverySequenceViolationsMetric {
            get {
                return BuildingDeliverySequenceViolationsMetricField;
            }
            set {
                BuildingDeliverySequenceViolationsMetricField = value;
            }
        }

        [DataMember]
        public bool DistanceMetric {
            get {
                return DistanceMetricField;
            }
            set {
                DistanceMetricField = value;
            }
        }

        [DataMember]
        public bool DistanceOutsideOfCellMetric {
            get {
                return DistanceOutsideOfCellMetricField;
            }
            set {
                DistanceOutsideOfCellMetricField = value;
            }
        }

        [DataMember]
        public bool NonTemplateStopsInIllegalPositionMetric {
            get {
                return NonTemplateStopsInIllegalPositionMetricField;
            }
            set {
                NonTemplateStopsInIllegalPositionMetricField = value;
            }
        }

        [DataMember]
        public bool QuantitiesNormalizedVarianceMetric {
            get {
                return QuantitiesNormalizedVarianceMetricField;
            }
            set {
                QuantitiesNormalizedVarianceMetricField = value;
            }
        }

        [DataMember]
        public bool RouteLastTotalPenalty {
            get {
                return RouteLastTotalPenaltyField;
            }
            set {
                RouteLastTotalPenaltyField = value;
            }
        }

        [DataMember]
        public bool RunTimeVarianceMetric {
            get {
                return RunTimeVarianceMetricField;
            }
            set {
                RunTimeVarianceMetricField = value;
            }
        }

        [DataMember]
        public bool StopDistanceFromCentroidMetric {
            get {
                return StopDistanceFromCentroidMetricField;
            }
            set {
                StopDistanceFromCentroidMetricField = value;
            }
        }

        [DataMember]
        public bool TemplateStopsMissingMetric {
            get {
                return TemplateStopsMissingMetricField;
            }
            set {
                TemplateStopsMissingMetricField = value;
            }
        }

        [DataMember]
        public bool TemplateStopsOutOfSequenceMetric {
            get {
                return TemplateStopsOutOfSequenceMetricField;
            }
            set {
                TemplateStopsOutOfSequenceMetricField = value;
            }
        }

        [DataMember]
        public bool TimeOverPreferredTimeMetric {
            get {
                return TimeOverPreferredTimeMetricField;
            }
            set {
                TimeOverPreferredTimeMetricField = value;
            }
        }

        [DataMember]
        public bool WeightedMissedTimeWindowMetric {
            get {
                return WeightedMissedTimeWindowMetricField;
            }
            set {
                WeightedMissedTimeWindowMetricField = value;
            }
        }
    }
}
