using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RoutingResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RoutingResult : DataTransferObject
    {
        #region Fields

        [OptionalField]
        private TimeSpan LongestRunTimeField;
        [OptionalField]
        private NotRoutedOrderResult[] NotRoutedOrderResultsField;
        [OptionalField]
        private int NumberOfOrdersNotRoutedField;
        [OptionalField]
        private int NumberOfOrdersRoutedField;
        [OptionalField]
        private int NumberOfRoutesCouldNotModifyField;
        [OptionalField]
        private int NumberOfRoutesCreatedField;
        [OptionalField]
        private int NumberOfRoutesDeletedField;
        [OptionalField]
        private int NumberOfRoutesModifiedField;
        [OptionalField]
        private int NumberOfTerritoriesCreatedField;
        [OptionalField]
        private int NumberOfTerritoriesDeletedField;
        [OptionalField]
        private int NumberOfTerritoriesModifiedField;
        [OptionalField]
        private PassResult[] PassResultsField;
        [OptionalField]
        private string RouteConstraintFlags_ConstraintsEncounteredField;
        [OptionalField]
        private TimeSpan ShortestRunTimeField;
        [OptionalField]
        private double TotalCostField;
        [OptionalField]
        private Distance TotalDistanceField;
        [OptionalField]
        private TimeSpan TotalMissedTimeWindowDurationField;
        [OptionalField]
        private int TotalNumberOfMissedTimeWindowsField;
        [OptionalField]
        private TimeSpan TotalRunTimeField;

        #endregion

        #region Public properties

        [DataMember]
        public TimeSpan LongestRunTime
        {
            get { return this.LongestRunTimeField; }
            set { this.LongestRunTimeField = value; }
        }

        [DataMember]
        public NotRoutedOrderResult[] NotRoutedOrderResults
        {
            get { return this.NotRoutedOrderResultsField; }
            set { this.NotRoutedOrderResultsField = value; }
        }

        [DataMember]
        public int NumberOfOrdersNotRouted
        {
            get { return this.NumberOfOrdersNotRoutedField; }
            set { this.NumberOfOrdersNotRoutedField = value; }
        }

        [DataMember]
        public int NumberOfOrdersRouted
        {
            get { return this.NumberOfOrdersRoutedField; }
            set { this.NumberOfOrdersRoutedField = value; }
        }

        [DataMember]
        public int NumberOfRoutesCouldNotModify
        {
            get { return this.NumberOfRoutesCouldNotModifyField; }
            set { this.NumberOfRoutesCouldNotModifyField = value; }
        }

        [DataMember]
        public int NumberOfRoutesCreated
        {
            get { return this.NumberOfRoutesCreatedField; }
            set { this.NumberOfRoutesCreatedField = value; }
        }

        [DataMember]
        public int NumberOfRoutesDeleted
        {
            get { return this.NumberOfRoutesDeletedField; }
            set { this.NumberOfRoutesDeletedField = value; }
        }

        [DataMember]
        public int NumberOfRoutesModified
        {
            get { return this.NumberOfRoutesModifiedField; }
            set { this.NumberOfRoutesModifiedField = value; }
        }

        [DataMember]
        public int NumberOfTerritoriesCreated
        {
            get { return this.NumberOfTerritoriesCreatedField; }
            set { this.NumberOfTerritoriesCreatedField = value; }
        }

        [DataMember]
        public int NumberOfTerritoriesDeleted
        {
            get { return this.NumberOfTerritoriesDeletedField; }
            set { this.NumberOfTerritoriesDeletedField = value; }
        }

        [DataMember]
        public int NumberOfTerritoriesModified
        {
            get { return this.NumberOfTerritoriesModifiedField; }
            set { this.NumberOfTerritoriesModifiedField = value; }
        }

        [DataMember]
        public PassResult[] PassResults
        {
            get { return this.PassResultsField; }
            set { this.PassResultsField = value; }
        }

        [DataMember]
        public string RouteConstraintFlags_ConstraintsEncountered
        {
            get { return this.RouteConstraintFlags_ConstraintsEncounteredField; }
            set { this.RouteConstraintFlags_ConstraintsEncounteredField = value; }
        }

        [DataMember]
        public TimeSpan ShortestRunTime
        {
            get { return this.ShortestRunTimeField; }
            set { this.ShortestRunTimeField = value; }
        }

        [DataMember]
        public double TotalCost
        {
            get { return this.TotalCostField; }
            set { this.TotalCostField = value; }
        }

        [DataMember]
        public Distance TotalDistance
        {
            get { return this.TotalDistanceField; }
            set { this.TotalDistanceField = value; }
        }

        [DataMember]
        public TimeSpan TotalMissedTimeWindowDuration
        {
            get { return this.TotalMissedTimeWindowDurationField; }
            set { this.TotalMissedTimeWindowDurationField = value; }
        }

        [DataMember]
        public int TotalNumberOfMissedTimeWindows
        {
            get { return this.TotalNumberOfMissedTimeWindowsField; }
            set { this.TotalNumberOfMissedTimeWindowsField = value; }
        }

        [DataMember]
        public TimeSpan TotalRunTime
        {
            get { return this.TotalRunTimeField; }
            set { this.TotalRunTimeField = value; }
        }

        /// <summary>
        /// Gets the mask of constraints that were encountered during this route execution.
        /// </summary>
        [DataMember]
        public RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                RouteConstraintFlags constraintsEncountered;
                Enum.TryParse(this.RouteConstraintFlags_ConstraintsEncountered, out constraintsEncountered);
                return constraintsEncountered;
            }
            set
            {
                this.RouteConstraintFlags_ConstraintsEncountered = value.ToString();
            }
        }
        #endregion

        #region Nested types

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "RoutingResult.NotRoutedOrderResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class NotRoutedOrderResult : DataTransferObject
        {
            #region Fields

            [OptionalField]
            private string NotRoutedOrderReason_ReasonNotOnNearbyRouteField;
            [OptionalField]
            private string NotRoutedOrderReason_ReasonNotOnNewRouteField;
            [OptionalField]
            private string OrderClassDescriptionField;
            [OptionalField]
            private long OrderClassEntityKeyField;
            [OptionalField]
            private string OrderClassIdentifierField;
            [OptionalField]
            private long OrderEntityKeyField;
            [OptionalField]
            private string OrderIdentifierField;
            [OptionalField]
            private string OrderLocationDescriptionField;
            [OptionalField]
            private long OrderLocationEntityKeyField;
            [OptionalField]
            private string OrderLocationIdentifierField;
            [OptionalField]
            private string OrderType_OrderTypeField;
            [OptionalField]
            private long? TargetRouteEntityKeyField;
            [OptionalField]
            private string TargetRouteIdentifierField;

            #endregion

            [DataMember]
            public string NotRoutedOrderReason_ReasonNotOnNearbyRoute
            {
                get { return this.NotRoutedOrderReason_ReasonNotOnNearbyRouteField; }
                set { this.NotRoutedOrderReason_ReasonNotOnNearbyRouteField = value; }
            }

            [DataMember]
            public string NotRoutedOrderReason_ReasonNotOnNewRoute
            {
                get { return this.NotRoutedOrderReason_ReasonNotOnNewRouteField; }
                set { this.NotRoutedOrderReason_ReasonNotOnNewRouteField = value; }
            }

            [DataMember]
            public string OrderClassDescription
            {
                get { return this.OrderClassDescriptionField; }
                set { this.OrderClassDescriptionField = value; }
            }

            [DataMember]
            public long OrderClassEntityKey
            {
                get { return this.OrderClassEntityKeyField; }
                set { this.OrderClassEntityKeyField = value; }
            }

            [DataMember]
            public string OrderClassIdentifier
            {
                get { return this.OrderClassIdentifierField; }
                set { this.OrderClassIdentifierField = value; }
            }

            [DataMember]
            public long OrderEntityKey
            {
                get { return this.OrderEntityKeyField; }
                set { this.OrderEntityKeyField = value; }
            }

            [DataMember]
            public string OrderIdentifier
            {
                get { return this.OrderIdentifierField; }
                set { this.OrderIdentifierField = value; }
            }

            [DataMember]
            public string OrderLocationDescription
            {
                get { return this.OrderLocationDescriptionField; }
                set { this.OrderLocationDescriptionField = value; }
            }

            [DataMember]
            public long OrderLocationEntityKey
            {
                get { return this.OrderLocationEntityKeyField; }
                set { this.OrderLocationEntityKeyField = value; }
            }

            [DataMember]
            public string OrderLocationIdentifier
            {
                get { return this.OrderLocationIdentifierField; }
                set { this.OrderLocationIdentifierField = value; }
            }

            [DataMember]
            public string OrderType_OrderType
            {
                get { return this.OrderType_OrderTypeField; }
                set { this.OrderType_OrderTypeField = value; }
            }

            [DataMember]
            public long? TargetRouteEntityKey
            {
                get { return this.TargetRouteEntityKeyField; }
                set { this.TargetRouteEntityKeyField = value; }
            }

            [DataMember]
            public string TargetRouteIdentifier
            {
                get { return this.TargetRouteIdentifierField; }
                set { this.TargetRouteIdentifierField = value; }
            }

            [DataMember]
            public NotRoutedOrderResult.NotRoutedOrderReason ReasonNotOnNearbyRoute
            {
                get
                {
                    NotRoutedOrderReason notRoutedOrderReason;
                    Enum.TryParse(NotRoutedOrderReason_ReasonNotOnNearbyRoute, out notRoutedOrderReason);
                    return notRoutedOrderReason;
                }
                set
                {
                    NotRoutedOrderReason_ReasonNotOnNearbyRoute = value.ToString();
                }
            }

            [DataMember]
            public NotRoutedOrderReason ReasonNotOnNewRoute
            {
                get
                {
                    NotRoutedOrderReason notRoutedOrderReason;
                    Enum.TryParse(NotRoutedOrderReason_ReasonNotOnNewRoute, out notRoutedOrderReason);
                    return notRoutedOrderReason;
                }
                set
                {
                    NotRoutedOrderReason_ReasonNotOnNewRoute = value.ToString();
                }
            }

            [DataMember]
            public OrderType OrderType
            {
                get
                {
                    OrderType orderType;
                    Enum.TryParse(OrderType_OrderType, out orderType);
                    return orderType;
                }
                set
                {
                    OrderType_OrderType = value.ToString();
                }
            }

            #region Read-Only Properties

            /// <summary>
            /// Converts the ReasonNotOnNewRoute value to its localized string equivalent.
            /// </summary>
            public string LocalizedReasonNotOnNewRoute
            {
                get
                {
                    return ReasonNotOnNewRoute.ToLocalizedString();
                }
            }

            /// <summary>
            /// Converts the OrderType value to its localized string equivalent.
            /// </summary>
            public string LocalizedOrderType
            {
                get
                {
                    return OrderType.ToLocalizedString();
                }
            }

            /// <summary>
            /// Converts the ReasonNotOnNearbyRoute value to its localized string equivalent.
            /// </summary>
            public string LocalizedReasonNotOnNearbyRoute
            {
                get
                {
                    if (this.ReasonNotOnNearbyRoute == NotRoutedOrderReason.TargetRouteIsBuilt
                        && !string.IsNullOrEmpty(this.TargetRouteIdentifier))
                    {
                        return string.Format(ProjectResources.NotRoutedOrderReasonTargetRouteIsBuiltFormat, this.TargetRouteIdentifier);
                    }

                    if (this.ReasonNotOnNearbyRoute == NotRoutedOrderReason.TargetRouteIsDispatched
                        && !string.IsNullOrEmpty(this.TargetRouteIdentifier))
                    {
                        return string.Format(ProjectResources.NotRoutedOrderReasonTargetRouteIsDispatchedFormat, this.TargetRouteIdentifier);
                    }

                    return this.ReasonNotOnNearbyRoute.ToLocalizedString();
                }
            }

            #endregion

            [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
            [DataContract(Name = "RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason", Namespace = "http://fenrario.com/apex/DataContracts/")]
            public enum NotRoutedOrderReason : int
            {
                [EnumMember]
                CouldNotBeDetermined = 0,
                [EnumMember]
                MaxTime = 1,
                [EnumMember]
                StartTime = 2,
                [EnumMember]
                RouteMinimums = 3,
                [EnumMember]
                MaxQuantity = 4,
                [EnumMember]
                Template = 5,
                [EnumMember]
                ReloadAsLastStop = 6,
                [EnumMember]
                MaxStops = 7,
                [EnumMember]
                MaxReloads = 8,
                [EnumMember]
                RequiredOrigin = 9,
                [EnumMember]
                LocationEquipmentTypeRestrictions = 10,
                [EnumMember]
                CellBoundaries = 11,
                [EnumMember]
                PreferredRouteId = 12,
                [EnumMember]
                CellEquipmentTypeRestrictions = 13,
                [EnumMember]
                TripMaxTime = 14,
                [EnumMember]
                TripMinimums = 15,
                [EnumMember]
                RunningCap = 16,
                [EnumMember]
                MustMakeTimeWindow = 17,
                [EnumMember]
                Priority = 18,
                [EnumMember]
                PickupsAtEnd = 19,
                [EnumMember]
                ReloadCapThreshold = 20,
                [EnumMember]
                AllowedDeliveryDays = 21,
                [EnumMember]
                Filter = 22,
                [EnumMember]
                TimeOfDay = 23,
                [EnumMember]
                VehicleRestriction = 24,
                [EnumMember]
                OrderBeginEndDate = 25,
                [EnumMember]
                NoRoutes = 26,
                [EnumMember]
                NoRemainingEquipment = 27,
                [EnumMember]
                TemplateResources = 28,
                [EnumMember]
                OnlyTemplateRouting = 29,
                [EnumMember]
                OnlyCellRouting = 30,
                [EnumMember]
                CellRouteLimit = 31,
                [EnumMember]
                NoValidResourceAssignment = 32,
                [EnumMember]
                RouteTemplateDeliveryDays = 33,
                [EnumMember]
                TargetRouteIsBuilt = 34,
                [EnumMember]
                LocationNotGeocoded = 35,
                [EnumMember]
                LocationDeleted = 36,
                [EnumMember]
                MaxTravelTime = 37,
                [EnumMember]
                CompartmentCapacity = 38,
                [EnumMember]
                NoMatchingCompartment = 39,
                [EnumMember]
                LocationWorkerRestriction = 40,
                [EnumMember]
                ReloadDepotSkuRestrictions = 41,
                [EnumMember]
                DepotSkuMinimums = 42,
                [EnumMember]
                TargetRouteIsDispatched = 43,
                [EnumMember]
                NearbyRoute = 44,
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "RoutingResult.PassResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class PassResult : DataTransferObject
        {
            #region Fields

            [OptionalField]
            private bool DepletedResourcesField;
            [OptionalField]
            private long PassEntityKeyField;
            [OptionalField]
            private RouteResult[] RouteResultsField;
            [OptionalField]
            private TerritoryResult[] TerritoryResultsField;

            #endregion

            #region Constructors

            public PassResult()
            { }

            #endregion

            [DataMember]
            public bool DepletedResources
            {
                get { return this.DepletedResourcesField; }
                set { this.DepletedResourcesField = value; }
            }

            [DataMember]
            public long PassEntityKey
            {
                get { return this.PassEntityKeyField; }
                set { this.PassEntityKeyField = value; }
            }

            [DataMember]
            public RouteResult[] RouteResults
            {
                get { return this.RouteResultsField; }
                set { this.RouteResultsField = value; }
            }

            [DataMember]
            public TerritoryResult[] TerritoryResults
            {
                get { return this.TerritoryResultsField; }
                set { this.TerritoryResultsField = value; }
            }
        }

        #endregion // Nested types
    }
}
