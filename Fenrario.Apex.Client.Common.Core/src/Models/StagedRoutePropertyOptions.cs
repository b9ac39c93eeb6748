using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StagedRoutePropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    public class StagedRoutePropertyOptions : DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool DescriptionField;
        [OptionalField]
        private bool DestinationCoordinateField;
        [OptionalField]
        private bool DestinationCreatedInRegionIdentifierField;
        [OptionalField]
        private bool DestinationDescriptionField;
        [OptionalField]
        private bool DestinationIdentifierField;
        [OptionalField]
        private bool DestinationRegionIdentifierField;
        [OptionalField]
        private bool EquipmentCreatedInRegionIdentifierField;
        [OptionalField]
        private bool EquipmentDescriptionField;
        [OptionalField]
        private bool EquipmentIdentifierField;
        [OptionalField]
        private bool EquipmentTypeCreatedInRegionIdentifierField;
        [OptionalField]
        private bool EquipmentTypeDescriptionField;
        [OptionalField]
        private bool EquipmentTypeIdentifierField;
        [OptionalField]
        private bool IsIntegratedField;
        [OptionalField]
        private bool LastStopIsDestinationField;
        [OptionalField]
        private bool OriginBusinessUnitIdentifierField;
        [OptionalField]
        private bool OriginCoordinateField;
        [OptionalField]
        private bool OriginCreatedInRegionIdentifierField;
        [OptionalField]
        private bool OriginDescriptionField;
        [OptionalField]
        private bool OriginIdentifierField;
        [OptionalField]
        private bool OriginRegionIdentifierField;
        [OptionalField]
        private bool PlannedArrivalTimeField;
        [OptionalField]
        private bool PlannedCompleteTimeField;
        [OptionalField]
        private bool PlannedDepartureTimeField;
        [OptionalField]
        private bool PlannedDistanceToDestinationField;
        [OptionalField]
        private bool PlannedGoalDistanceField;
        [OptionalField]
        private bool PlannedOptimalConstrainedDistanceField;
        [OptionalField]
        private bool PlannedOptimalConstrainedRunTimeField;
        [OptionalField]
        private bool PlannedOptimalDistanceField;
        [OptionalField]
        private bool PlannedOptimalRunTimeField;
        [OptionalField]
        private bool PlannedOvertimeCostField;
        [OptionalField]
        private bool PlannedOvertimeTimeField;
        [OptionalField]
        private bool PlannedRunningQuantityAfterOriginField;
        [OptionalField]
        private bool PlannedStartTimeField;
        [OptionalField]
        private bool RegionIdentifierField;
        [OptionalField]
        private bool RouteDateField;
        [OptionalField]
        private bool RouteIdentifierField;
        [OptionalField]
        private bool ScenarioIdentifierField;
        [OptionalField]
        private bool SessionDescriptionField;
        [OptionalField]
        private bool Size1AliasField;
        [OptionalField]
        private bool Size2AliasField;
        [OptionalField]
        private bool Size3AliasField;
        [OptionalField]
        private bool SourceField;
        [OptionalField]
        private bool SourceVersionField;
        [OptionalField]
        private bool StagedRouteActionField;
        [OptionalField]
        private bool StagedRouteCostsField;
        [OptionalField]
        private bool StagedRouteEquipmentsField;
        [OptionalField]
        private bool StagedStopsField;
        [OptionalField]
        private bool WorkerCreatedInRegionIdentifierField;
        [OptionalField]
        private bool WorkerIdentifierField;
        [OptionalField]
        private bool WorkerNameField;
        [OptionalField]
        private bool WorkerTypeCreatedInRegionIdentifierField;
        [OptionalField]
        private bool WorkerTypeDescriptionField;
        [OptionalField]
        private bool WorkerTypeIdentifierField;

        [DataMember]
        public bool Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public bool DestinationCoordinate
        {
            get { return DestinationCoordinateField; }
            set { DestinationCoordinateField = value; }
        }

        [DataMember]
        public bool DestinationCreatedInRegionIdentifier
        {
            get { return DestinationCreatedInRegionIdentifierField; }
            set { DestinationCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool DestinationDescription
        {
            get { return DestinationDescriptionField; }
            set { DestinationDescriptionField = value; }
        }

        [DataMember]
        public bool DestinationIdentifier
        {
            get { return DestinationIdentifierField; }
            set { DestinationIdentifierField = value; }
        }

        [DataMember]
        public bool DestinationRegionIdentifier
        {
            get { return DestinationRegionIdentifierField; }
            set { DestinationRegionIdentifierField = value; }
        }

        [DataMember]
        public bool EquipmentCreatedInRegionIdentifier
        {
            get { return EquipmentCreatedInRegionIdentifierField; }
            set { EquipmentCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool EquipmentDescription
        {
            get { return EquipmentDescriptionField; }
            set { EquipmentDescriptionField = value; }
        }

        [DataMember]
        public bool EquipmentIdentifier
        {
            get { return EquipmentIdentifierField; }
            set { EquipmentIdentifierField = value; }
        }

        [DataMember]
        public bool EquipmentTypeCreatedInRegionIdentifier
        {
            get { return EquipmentTypeCreatedInRegionIdentifierField; }
            set { EquipmentTypeCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool EquipmentTypeDescription
        {
            get { return EquipmentTypeDescriptionField; }
            set { EquipmentTypeDescriptionField = value; }
        }

        [DataMember]
        public bool EquipmentTypeIdentifier
        {
            get { return EquipmentTypeIdentifierField; }
            set { EquipmentTypeIdentifierField = value; }
        }

        [DataMember]
        public bool IsIntegrated
        {
            get { return IsIntegratedField; }
            set { IsIntegratedField = value; }
        }

        [DataMember]
        public bool LastStopIsDestination
        {
            get { return LastStopIsDestinationField; }
            set { LastStopIsDestinationField = value; }
        }

        [DataMember]
        public bool OriginBusinessUnitIdentifier
        {
            get { return OriginBusinessUnitIdentifierField; }
            set { OriginBusinessUnitIdentifierField = value; }
        }

        [DataMember]
        public bool OriginCoordinate
        {
            get { return OriginCoordinateField; }
            set { OriginCoordinateField = value; }
        }

        [DataMember]
        public bool OriginCreatedInRegionIdentifier
        {
            get { return OriginCreatedInRegionIdentifierField; }
            set { OriginCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool OriginDescription
        {
            get { return OriginDescriptionField; }
            set { OriginDescriptionField = value; }
        }

        [DataMember]
        public bool OriginIdentifier
        {
            get { return OriginIdentifierField; }
            set { OriginIdentifierField = value; }
        }

        [DataMember]
        public bool OriginRegionIdentifier
        {
            get { return OriginRegionIdentifierField; }
            set { OriginRegionIdentifierField = value; }
        }

        [DataMember]
        public bool PlannedArrivalTime
        {
            get { return PlannedArrivalTimeField; }
            set { PlannedArrivalTimeField = value; }
        }

        [DataMember]
        public bool PlannedCompleteTime
        {
            get { return PlannedCompleteTimeField; }
            set { PlannedCompleteTimeField = value; }
        }

        [DataMember]
        public bool PlannedDepartureTime
        {
            get { return PlannedDepartureTimeField; }
            set { PlannedDepartureTimeField = value; }
        }

        [DataMember]
        public bool PlannedDistanceToDestination
        {
            get { return PlannedDistanceToDestinationField; }
            set { PlannedDistanceToDestinationField = value; }
        }

        [DataMember]
        public bool PlannedGoalDistance
        {
            get { return PlannedGoalDistanceField; }
            set { PlannedGoalDistanceField = value; }
        }

        [DataMember]
        public bool PlannedOptimalConstrainedDistance
        {
            get { return PlannedOptimalConstrainedDistanceField; }
            set { PlannedOptimalConstrainedDistanceField = value; }
        }

        [DataMember]
        public bool PlannedOptimalConstrainedRunTime
        {
            get { return PlannedOptimalConstrainedRunTimeField; }
            set { PlannedOptimalConstrainedRunTimeField = value; }
        }

        [DataMember]
        public bool PlannedOptimalDistance
        {
            get { return PlannedOptimalDistanceField; }
            set { PlannedOptimalDistanceField = value; }
        }

        [DataMember]
        public bool PlannedOptimalRunTime
        {
            get { return PlannedOptimalRunTimeField; }
            set { PlannedOptimalRunTimeField = value; }
        }

        [DataMember]
        public bool PlannedOvertimeCost
        {
            get { return PlannedOvertimeCostField; }
            set { PlannedOvertimeCostField = value; }
        }

        [DataMember]
        public bool PlannedOvertimeTime
        {
            get { return PlannedOvertimeTimeField; }
            set { PlannedOvertimeTimeField = value; }
        }

        [DataMember]
        public bool PlannedRunningQuantityAfterOrigin
        {
            get { return PlannedRunningQuantityAfterOriginField; }
            set { PlannedRunningQuantityAfterOriginField = value; }
        }

        [DataMember]
        public bool PlannedStartTime
        {
            get { return PlannedStartTimeField; }
            set { PlannedStartTimeField = value; }
        }

        [DataMember]
        public bool RegionIdentifier
        {
            get { return RegionIdentifierField; }
            set { RegionIdentifierField = value; }
        }

        [DataMember]
        public bool RouteDate
        {
            get { return RouteDateField; }
            set { RouteDateField = value; }
        }

        [DataMember]
        public bool RouteIdentifier
        {
            get { return RouteIdentifierField; }
            set { RouteIdentifierField = value; }
        }

        [DataMember]
        public bool ScenarioIdentifier
        {
            get { return ScenarioIdentifierField; }
            set { ScenarioIdentifierField = value; }
        }

        [DataMember]
        public bool SessionDescription
        {
            get { return SessionDescriptionField; }
            set { SessionDescriptionField = value; }
        }

        [DataMember]
        public bool Size1Alias
        {
            get { return Size1AliasField; }
            set { Size1AliasField = value; }
        }

        [DataMember]
        public bool Size2Alias
        {
            get { return Size2AliasField; }
            set { Size2AliasField = value; }
        }

        [DataMember]
        public bool Size3Alias
        {
            get { return Size3AliasField; }
            set { Size3AliasField = value; }
        }

        [DataMember]
        public bool Source
        {
            get { return SourceField; }
            set { SourceField = value; }
        }

        [DataMember]
        public bool SourceVersion
        {
            get { return SourceVersionField; }
            set { SourceVersionField = value; }
        }

        [DataMember]
        public bool StagedRouteAction
        {
            get { return StagedRouteActionField; }
            set { StagedRouteActionField = value; }
        }

        [DataMember]
        public bool StagedRouteCosts
        {
            get { return StagedRouteCostsField; }
            set { StagedRouteCostsField = value; }
        }

        [DataMember]
        public bool StagedRouteEquipments
        {
            get { return StagedRouteEquipmentsField; }
            set { StagedRouteEquipmentsField = value; }
        }

        [DataMember]
        public bool StagedStops
        {
            get { return StagedStopsField; }
            set { StagedStopsField = value; }
        }

        [DataMember]
        public bool WorkerCreatedInRegionIdentifier
        {
            get { return WorkerCreatedInRegionIdentifierField; }
            set { WorkerCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool WorkerIdentifier
        {
            get { return WorkerIdentifierField; }
            set { WorkerIdentifierField = value; }
        }

        [DataMember]
        public bool WorkerName
        {
            get { return WorkerNameField; }
            set { WorkerNameField = value; }
        }

        [DataMember]
        public bool WorkerTypeCreatedInRegionIdentifier
        {
            get { return WorkerTypeCreatedInRegionIdentifierField; }
            set { WorkerTypeCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool WorkerTypeDescription
        {
            get { return WorkerTypeDescriptionField; }
            set { WorkerTypeDescriptionField = value; }
        }

        [DataMember]
        public bool WorkerTypeIdentifier
        {
            get { return WorkerTypeIdentifierField; }
            set { WorkerTypeIdentifierField = value; }
        }
    }
}
