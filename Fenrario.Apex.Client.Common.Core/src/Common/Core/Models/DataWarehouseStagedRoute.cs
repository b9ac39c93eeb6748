using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models {
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseStagedRoute", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    [KnownType(typeof(DataWarehouseActualStagedRoute))]
    [KnownType(typeof(DataWarehousePlannedStagedRoute))]
    public class DataWarehouseStagedRoute : AggregateRootEntity {

        [OptionalField()]
        private String DataWarehouseStagedRouteAction_StagedRouteActionField;

        [OptionalField()]
        private String DescriptionField;

        [OptionalField()]
        private Coordinate DestinationCoordinateField;

        [OptionalField()]
        private String DestinationCreatedInRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> DestinationCreatedInRegionPkeyField;

        [OptionalField()]
        private String DestinationDescriptionField;

        [OptionalField()]
        private String DestinationIdentifierField;

        [OptionalField()]
        private Nullable<Int64> DestinationPkeyField;

        [OptionalField()]
        private String DestinationRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> DestinationRegionPkeyField;

        [OptionalField()]
        private String EquipmentCreatedInRegionIdentifierField;

        [OptionalField()]
        private String EquipmentDescriptionField;

        [OptionalField()]
        private String EquipmentIdentifierField;

        [OptionalField()]
        private String EquipmentTypeCreatedInRegionIdentifierField;

        [OptionalField()]
        private String EquipmentTypeDescriptionField;

        [OptionalField()]
        private String EquipmentTypeIdentifierField;

        [OptionalField()]
        private Boolean IsIntegratedField;

        [OptionalField()]
        private Boolean LastStopIsDestinationField;

        [OptionalField()]
        private String OriginBusinessUnitIdentifierField;

        [OptionalField()]
        private Nullable<Int64> OriginBusinessUnitPkeyField;

        [OptionalField()]
        private Coordinate OriginCoordinateField;

        [OptionalField()]
        private String OriginCreatedInRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> OriginCreatedInRegionPkeyField;

        [OptionalField()]
        private String OriginDescriptionField;

        [OptionalField()]
        private String OriginIdentifierField;

        [OptionalField()]
        private Nullable<Int64> OriginPkeyField;

        [OptionalField()]
        private String OriginRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> OriginRegionPkeyField;

        [OptionalField()]
        private Nullable<DateTime> PlannedArrivalTimeField;

        [OptionalField()]
        private Nullable<DateTime> PlannedCompleteTimeField;

        [OptionalField()]
        private Nullable<DateTime> PlannedDepartureTimeField;

        [OptionalField()]
        private Distance PlannedDistanceToDestinationField;

        [OptionalField()]
        private Distance PlannedGoalDistanceField;

        [OptionalField()]
        private Nullable<System.Double> PlannedOvertimeCostField;

        [OptionalField()]
        private Nullable<TimeSpan> PlannedOvertimeTimeField;

        [OptionalField()]
        private Quantities PlannedRunningQuantityAfterOriginField;

        [OptionalField()]
        private Nullable<DateTime> PlannedStartTimeField;

        [OptionalField()]
        private String RegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> RegionPkeyField;

        [OptionalField()]
        private String RouteDateField;

        [OptionalField()]
        private DateTime RouteDateTimeField;

        [OptionalField()]
        private String RouteIdentifierField;

        [OptionalField()]
        private String ScenarioIdentifierField;

        [OptionalField()]
        private String SessionDescriptionField;

        [OptionalField()]
        private String Size1AliasField;

        [OptionalField()]
        private String Size2AliasField;

        [OptionalField()]
        private String Size3AliasField;

        [OptionalField()]
        private String SourceField;

        [OptionalField()]
        private String SourceVersionField;

        [OptionalField()]
        private DataWarehouseStagedRouteCost[] StagedRouteCostsField;

        [OptionalField()]
        private DataWarehouseStagedRouteEquipment[] StagedRouteEquipmentsField;

        [OptionalField()]
        private DataWarehouseStagedStop[] StagedStopsField;

        [OptionalField()]
        private String WorkerCreatedInRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> WorkerCreatedInRegionPkeyField;

        [OptionalField()]
        private String WorkerIdentifierField;

        [OptionalField()]
        private PersonName WorkerNameField;

        [OptionalField()]
        private String WorkerTypeCreatedInRegionIdentifierField;

        [OptionalField()]
        private Nullable<Int64> WorkerTypeCreatedInRegionPkeyField;

        [OptionalField()]
        private String WorkerTypeDescriptionField;

        [OptionalField()]
        private String WorkerTypeIdentifierField;

        [OptionalField()]
        private String WorldTimeZone_OriginTimeZoneField;

        [DataMember()]
        public String DataWarehouseStagedRouteAction_StagedRouteAction {
            get {
                return this.DataWarehouseStagedRouteAction_StagedRouteActionField;
            }
            set {
                this.DataWarehouseStagedRouteAction_StagedRouteActionField = value;
            }
        }

        [DataMember()]
        public String Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [DataMember()]
        public Coordinate DestinationCoordinate {
            get {
                return this.DestinationCoordinateField;
            }
            set {
                this.DestinationCoordinateField = value;
            }
        }

        [DataMember()]
        public String DestinationCreatedInRegionIdentifier {
            get {
                return this.DestinationCreatedInRegionIdentifierField;
            }
            set {
                this.DestinationCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> DestinationCreatedInRegionPkey {
            get {
                return this.DestinationCreatedInRegionPkeyField;
            }
            set {
                this.DestinationCreatedInRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String DestinationDescription {
            get {
                return this.DestinationDescriptionField;
            }
            set {
                this.DestinationDescriptionField = value;
            }
        }

        [DataMember()]
        public String DestinationIdentifier {
            get {
                return this.DestinationIdentifierField;
            }
            set {
                this.DestinationIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> DestinationPkey {
            get {
                return this.DestinationPkeyField;
            }
            set {
                this.DestinationPkeyField = value;
            }
        }

        [DataMember()]
        public String DestinationRegionIdentifier {
            get {
                return this.DestinationRegionIdentifierField;
            }
            set {
                this.DestinationRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> DestinationRegionPkey {
            get {
                return this.DestinationRegionPkeyField;
            }
            set {
                this.DestinationRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String EquipmentCreatedInRegionIdentifier {
            get {
                return this.EquipmentCreatedInRegionIdentifierField;
            }
            set {
                this.EquipmentCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public String EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }

        [DataMember()]
        public String EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }

        [DataMember()]
        public String EquipmentTypeCreatedInRegionIdentifier {
            get {
                return this.EquipmentTypeCreatedInRegionIdentifierField;
            }
            set {
                this.EquipmentTypeCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public String EquipmentTypeDescription {
            get {
                return this.EquipmentTypeDescriptionField;
            }
            set {
                this.EquipmentTypeDescriptionField = value;
            }
        }

        [DataMember()]
        public String EquipmentTypeIdentifier {
            get {
                return this.EquipmentTypeIdentifierField;
            }
            set {
                this.EquipmentTypeIdentifierField = value;
            }
        }

        [DataMember()]
        public Boolean IsIntegrated {
            get {
                return this.IsIntegratedField;
            }
            set {
                this.IsIntegratedField = value;
            }
        }

        [DataMember()]
        public Boolean LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }

        [DataMember()]
        public String OriginBusinessUnitIdentifier {
            get {
                return this.OriginBusinessUnitIdentifierField;
            }
            set {
                this.OriginBusinessUnitIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> OriginBusinessUnitPkey {
            get {
                return this.OriginBusinessUnitPkeyField;
            }
            set {
                this.OriginBusinessUnitPkeyField = value;
            }
        }

        [DataMember()]
        public Coordinate OriginCoordinate {
            get {
                return this.OriginCoordinateField;
            }
            set {
                this.OriginCoordinateField = value;
            }
        }

        [DataMember()]
        public String OriginCreatedInRegionIdentifier {
            get {
                return this.OriginCreatedInRegionIdentifierField;
            }
            set {
                this.OriginCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> OriginCreatedInRegionPkey {
            get {
                return this.OriginCreatedInRegionPkeyField;
            }
            set {
                this.OriginCreatedInRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String OriginDescription {
            get {
                return this.OriginDescriptionField;
            }
            set {
                this.OriginDescriptionField = value;
            }
        }

        [DataMember()]
        public String OriginIdentifier {
            get {
                return this.OriginIdentifierField;
            }
            set {
                this.OriginIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> OriginPkey {
            get {
                return this.OriginPkeyField;
            }
            set {
                this.OriginPkeyField = value;
            }
        }

        [DataMember()]
        public String OriginRegionIdentifier {
            get {
                return this.OriginRegionIdentifierField;
            }
            set {
                this.OriginRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> OriginRegionPkey {
            get {
                return this.OriginRegionPkeyField;
            }
            set {
                this.OriginRegionPkeyField = value;
            }
        }

        [DataMember()]
        public Nullable<DateTime> PlannedArrivalTime {
            get {
                return this.PlannedArrivalTimeField;
            }
            set {
                this.PlannedArrivalTimeField = value;
            }
        }

        [DataMember()]
        public Nullable<DateTime> PlannedCompleteTime {
            get {
                return this.PlannedCompleteTimeField;
            }
            set {
                this.PlannedCompleteTimeField = value;
            }
        }

        [DataMember()]
        public Nullable<DateTime> PlannedDepartureTime {
            get {
                return this.PlannedDepartureTimeField;
            }
            set {
                this.PlannedDepartureTimeField = value;
            }
        }

        [DataMember()]
        public Distance PlannedDistanceToDestination {
            get {
                return this.PlannedDistanceToDestinationField;
            }
            set {
                this.PlannedDistanceToDestinationField = value;
            }
        }

        [DataMember()]
        public Distance PlannedGoalDistance {
            get {
                return this.PlannedGoalDistanceField;
            }
            set {
                this.PlannedGoalDistanceField = value;
            }
        }

        [DataMember()]
        public Nullable<System.Double> PlannedOvertimeCost {
            get {
                return this.PlannedOvertimeCostField;
            }
            set {
                this.PlannedOvertimeCostField = value;
            }
        }

        [DataMember()]
        public Nullable<TimeSpan> PlannedOvertimeTime {
            get {
                return this.PlannedOvertimeTimeField;
            }
            set {
                this.PlannedOvertimeTimeField = value;
            }
        }

        [DataMember()]
        public Quantities PlannedRunningQuantityAfterOrigin {
            get {
                return this.PlannedRunningQuantityAfterOriginField;
            }
            set {
                this.PlannedRunningQuantityAfterOriginField = value;
            }
        }

        [DataMember()]
        public Nullable<DateTime> PlannedStartTime {
            get {
                return this.PlannedStartTimeField;
            }
            set {
                this.PlannedStartTimeField = value;
            }
        }

        [DataMember()]
        public String RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> RegionPkey {
            get {
                return this.RegionPkeyField;
            }
            set {
                this.RegionPkeyField = value;
            }
        }

        [DataMember()]
        public String RouteDate {
            get {
                return this.RouteDateField;
            }
            set {
                this.RouteDateField = value;
            }
        }

        [DataMember()]
        public DateTime RouteDateTime {
            get {
                return this.RouteDateTimeField;
            }
            set {
                this.RouteDateTimeField = value;
            }
        }

        [DataMember()]
        public String RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }

        [DataMember()]
        public String ScenarioIdentifier {
            get {
                return this.ScenarioIdentifierField;
            }
            set {
                this.ScenarioIdentifierField = value;
            }
        }

        [DataMember()]
        public String SessionDescription {
            get {
                return this.SessionDescriptionField;
            }
            set {
                this.SessionDescriptionField = value;
            }
        }

        [DataMember()]
        public String Size1Alias {
            get {
                return this.Size1AliasField;
            }
            set {
                this.Size1AliasField = value;
            }
        }

        [DataMember()]
        public String Size2Alias {
            get {
                return this.Size2AliasField;
            }
            set {
                this.Size2AliasField = value;
            }
        }

        [DataMember()]
        public String Size3Alias {
            get {
                return this.Size3AliasField;
            }
            set {
                this.Size3AliasField = value;
            }
        }

        [DataMember()]
        public String Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }

        [DataMember()]
        public String SourceVersion {
            get {
                return this.SourceVersionField;
            }
            set {
                this.SourceVersionField = value;
            }
        }

        [DataMember()]
        public DataWarehouseStagedRouteCost[] StagedRouteCosts {
            get {
                return this.StagedRouteCostsField;
            }
            set {
                this.StagedRouteCostsField = value;
            }
        }

        [DataMember()]
        public DataWarehouseStagedRouteEquipment[] StagedRouteEquipments {
            get {
                return this.StagedRouteEquipmentsField;
            }
            set {
                this.StagedRouteEquipmentsField = value;
            }
        }

        [DataMember()]
        public DataWarehouseStagedStop[] StagedStops {
            get {
                return this.StagedStopsField;
            }
            set {
                this.StagedStopsField = value;
            }
        }

        [DataMember()]
        public String WorkerCreatedInRegionIdentifier {
            get {
                return this.WorkerCreatedInRegionIdentifierField;
            }
            set {
                this.WorkerCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> WorkerCreatedInRegionPkey {
            get {
                return this.WorkerCreatedInRegionPkeyField;
            }
            set {
                this.WorkerCreatedInRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }

        [DataMember()]
        public PersonName WorkerName {
            get {
                return this.WorkerNameField;
            }
            set {
                this.WorkerNameField = value;
            }
        }

        [DataMember()]
        public String WorkerTypeCreatedInRegionIdentifier {
            get {
                return this.WorkerTypeCreatedInRegionIdentifierField;
            }
            set {
                this.WorkerTypeCreatedInRegionIdentifierField = value;
            }
        }

        [DataMember()]
        public Nullable<Int64> WorkerTypeCreatedInRegionPkey {
            get {
                return this.WorkerTypeCreatedInRegionPkeyField;
            }
            set {
                this.WorkerTypeCreatedInRegionPkeyField = value;
            }
        }

        [DataMember()]
        public String WorkerTypeDescription {
            get {
                return this.WorkerTypeDescriptionField;
            }
            set {
                this.WorkerTypeDescriptionField = value;
            }
        }

        [DataMember()]
        public String WorkerTypeIdentifier {
            get {
                return this.WorkerTypeIdentifierField;
            }
            set {
                this.WorkerTypeIdentifierField = value;
            }
        }

        [DataMember()]
        public String WorldTimeZone_OriginTimeZone {
            get {
                return this.WorldTimeZone_OriginTimeZoneField;
            }
            set {
                this.WorldTimeZone_OriginTimeZoneField = value;
            }
        }

        [DataMember()]
        public WorldTimeZone OriginTimeZone {
            get {
                WorldTimeZone result;
                Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_OriginTimeZone, out result);
                return result;
            }
            set {
                this.WorldTimeZone_OriginTimeZone = value.ToString();
            }
        }

        [DataMember()]
        public DataWarehouseStagedRouteAction StagedRouteAction {
            get {
                DataWarehouseStagedRouteAction result;
                Enum.TryParse<DataWarehouseStagedRouteAction>(this.DataWarehouseStagedRouteAction_StagedRouteAction, out result);
                return result;
            }
            set {
                this.DataWarehouseStagedRouteAction_StagedRouteAction = value.ToString();
            }
        }
    }
}
