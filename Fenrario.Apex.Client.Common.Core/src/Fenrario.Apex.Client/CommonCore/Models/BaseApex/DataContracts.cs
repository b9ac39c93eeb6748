using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnTerritoryPlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class OnTerritoryPlacement : Placement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MoveRecurringOrderOptions MoveRecurringOrderOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Position_PositionOnRoutesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MoveRecurringOrderOptions MoveRecurringOrderOptions {
            get {
                return this.MoveRecurringOrderOptionsField;
            }
            set {
                this.MoveRecurringOrderOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Position_PositionOnRoutes {
            get {
                return this.Position_PositionOnRoutesField;
            }
            set {
                this.Position_PositionOnRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Position PositionOnRoutes {
            get {
                if ((System.Enum.TryParse<Position>(this.Position_PositionOnRoutes, out Position result) == true))
                    return result;
                else
                    return default;
            }
            set {
                this.Position_PositionOnRoutes = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="OnTerritoryPlacement.Position", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
            "ataContracts")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum Position {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            First,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Last,
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnTerritoryAndRoutesPlacement", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class OnTerritoryAndRoutesPlacement : Placement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DailyStopPosition[] RoutePlacementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServicePatternEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyStopPosition[] RoutePlacements {
            get {
                return this.RoutePlacementsField;
            }
            set {
                this.RoutePlacementsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServicePatternEntityKey {
            get {
                return this.ServicePatternEntityKeyField;
            }
            set {
                this.ServicePatternEntityKeyField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssociateStationaryEventAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class AssociateStationaryEventAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate EventCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EventEndTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EventStartTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InProgressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Stop.Identity[] StopIdentitiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate EventCoordinate {
            get {
                return this.EventCoordinateField;
            }
            set {
                this.EventCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventEndTimestamp {
            get {
                return this.EventEndTimestampField;
            }
            set {
                this.EventEndTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventStartTimestamp {
            get {
                return this.EventStartTimestampField;
            }
            set {
                this.EventStartTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Geocode {
            get {
                return this.GeocodeField;
            }
            set {
                this.GeocodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InProgress {
            get {
                return this.InProgressField;
            }
            set {
                this.InProgressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Stop.Identity[] StopIdentities {
            get {
                return this.StopIdentitiesField;
            }
            set {
                this.StopIdentitiesField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LineItemAddOrUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class LineItemAddOrUpdateAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> LineItemCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LineItemIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SkuKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Stop.Identity StopKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaskType_TaskTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAdd {
            get {
                return this.IsAddField;
            }
            set {
                this.IsAddField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> LineItemCustomProperties {
            get {
                return this.LineItemCustomPropertiesField;
            }
            set {
                this.LineItemCustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineItemIdentifier {
            get {
                return this.LineItemIdentifierField;
            }
            set {
                this.LineItemIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderIdentifier {
            get {
                return this.OrderIdentifierField;
            }
            set {
                this.OrderIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SkuKey {
            get {
                return this.SkuKeyField;
            }
            set {
                this.SkuKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Stop.Identity StopKey {
            get {
                return this.StopKeyField;
            }
            set {
                this.StopKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskType_TaskType {
            get {
                return this.TaskType_TaskTypeField;
            }
            set {
                this.TaskType_TaskTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaskType TaskType {
            get {
                if ((System.Enum.TryParse<TaskType>(this.TaskType_TaskType, out TaskType result) == true))
                    return result;
                else
                    return default;
            }
            set {
                this.TaskType_TaskType = value.ToString();
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationCommentsDeleteAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class LocationCommentsDeleteAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] CommentKeysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] CommentKeys {
            get {
                return this.CommentKeysField;
            }
            set {
                this.CommentKeysField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationCommentsSaveAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class LocationCommentsSaveAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LocationCommentParam[] CommentsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocationCommentParam[] Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientPathCreatedAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientRoutePathDeviationAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientApplicationStateChangedAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientDestinationArrivalAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientRecalculationAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientSpeedAlertAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientStartRouteAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NavClientWorkerChangedAction))]
    public class NavClientAction : MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientMessageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] CurrentRoutePathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MapEditsVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NavClientVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NavRouteEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientMessageID {
            get {
                return this.ClientMessageIDField;
            }
            set {
                this.ClientMessageIDField = value;
            }
        }
        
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
        public long[] CurrentRoutePath {
            get {
                return this.CurrentRoutePathField;
            }
            set {
                this.CurrentRoutePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MapEditsVersion {
            get {
                return this.MapEditsVersionField;
            }
            set {
                this.MapEditsVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapVersion {
            get {
                return this.MapVersionField;
            }
            set {
                this.MapVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NavClientVersion {
            get {
                return this.NavClientVersionField;
            }
            set {
                this.NavClientVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NavRouteEntityKey {
            get {
                return this.NavRouteEntityKeyField;
            }
            set {
                this.NavRouteEntityKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientPathCreatedAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class NavClientPathCreatedAction : NavClientAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplyToLocalRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidDirtRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidLocalRoadShortcutsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidTollwaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidUTurnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CommercialVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate DestinationCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Weight GrossVehicleWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreLegalRestrictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftTurnsExtraTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeftTurnsPenaltyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate OriginCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferBelbemexRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferTruckingRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RightTurnsExtraTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RightTurnsPenaltyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortestDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseHistoricTrafficSpeedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseRealTimeTrafficSpeedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Angle VehicleHeadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length VehicleHeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length VehicleLengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length VehicleWidthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyToLocalRoads {
            get {
                return this.ApplyToLocalRoadsField;
            }
            set {
                this.ApplyToLocalRoadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidDirtRoads {
            get {
                return this.AvoidDirtRoadsField;
            }
            set {
                this.AvoidDirtRoadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidLocalRoadShortcuts {
            get {
                return this.AvoidLocalRoadShortcutsField;
            }
            set {
                this.AvoidLocalRoadShortcutsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidTollways {
            get {
                return this.AvoidTollwaysField;
            }
            set {
                this.AvoidTollwaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidUTurns {
            get {
                return this.AvoidUTurnsField;
            }
            set {
                this.AvoidUTurnsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommercialVehicle {
            get {
                return this.CommercialVehicleField;
            }
            set {
                this.CommercialVehicleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate DestinationCoordinate {
            get {
                return this.DestinationCoordinateField;
            }
            set {
                this.DestinationCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Weight GrossVehicleWeight {
            get {
                return this.GrossVehicleWeightField;
            }
            set {
                this.GrossVehicleWeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreLegalRestrictions {
            get {
                return this.IgnoreLegalRestrictionsField;
            }
            set {
                this.IgnoreLegalRestrictionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftTurnsExtraTime {
            get {
                return this.LeftTurnsExtraTimeField;
            }
            set {
                this.LeftTurnsExtraTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeftTurnsPenalty {
            get {
                return this.LeftTurnsPenaltyField;
            }
            set {
                this.LeftTurnsPenaltyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate OriginCoordinate {
            get {
                return this.OriginCoordinateField;
            }
            set {
                this.OriginCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferBelbemexRoads {
            get {
                return this.PreferBelbemexRoadsField;
            }
            set {
                this.PreferBelbemexRoadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferTruckingRoads {
            get {
                return this.PreferTruckingRoadsField;
            }
            set {
                this.PreferTruckingRoadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RightTurnsExtraTime {
            get {
                return this.RightTurnsExtraTimeField;
            }
            set {
                this.RightTurnsExtraTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RightTurnsPenalty {
            get {
                return this.RightTurnsPenaltyField;
            }
            set {
                this.RightTurnsPenaltyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortestDistance {
            get {
                return this.ShortestDistanceField;
            }
            set {
                this.ShortestDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseHistoricTrafficSpeeds {
            get {
                return this.UseHistoricTrafficSpeedsField;
            }
            set {
                this.UseHistoricTrafficSpeedsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRealTimeTrafficSpeeds {
            get {
                return this.UseRealTimeTrafficSpeedsField;
            }
            set {
                this.UseRealTimeTrafficSpeedsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Angle VehicleHeading {
            get {
                return this.VehicleHeadingField;
            }
            set {
                this.VehicleHeadingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length VehicleHeight {
            get {
                return this.VehicleHeightField;
            }
            set {
                this.VehicleHeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length VehicleLength {
            get {
                return this.VehicleLengthField;
            }
            set {
                this.VehicleLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length VehicleWidth {
            get {
                return this.VehicleWidthField;
            }
            set {
                this.VehicleWidthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatTypeFlags HazmatTypeFlags {
            get {
                if ((System.Enum.TryParse<NetworkHazmatTypeFlags>(this.NetworkHazmatTypeFlags_HazmatTypeFlags, out NetworkHazmatTypeFlags result) == true))
                    return result;
                else
                    return default;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientRoutePathDeviationAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class NavClientRoutePathDeviationAction : NavClientAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance DeviationDistanceThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate EndDeviationPointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDeviationTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance MaxDeviationDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TimeInDeviationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DeviationDistanceThreshold {
            get {
                return this.DeviationDistanceThresholdField;
            }
            set {
                this.DeviationDistanceThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate EndDeviationPoint {
            get {
                return this.EndDeviationPointField;
            }
            set {
                this.EndDeviationPointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDeviationTimestamp {
            get {
                return this.EndDeviationTimestampField;
            }
            set {
                this.EndDeviationTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance MaxDeviationDistance {
            get {
                return this.MaxDeviationDistanceField;
            }
            set {
                this.MaxDeviationDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TimeInDeviation {
            get {
                return this.TimeInDeviationField;
            }
            set {
                this.TimeInDeviationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientApplicationStateChangedAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class NavClientApplicationStateChangedAction : NavClientAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRunningField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRunning {
            get {
                return this.IsRunningField;
            }
            set {
                this.IsRunningField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavClientDestinationArrivalAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class NavClientDestinationArrivalAction : NavClientAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DestinationIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationIdentifier {
            get {
                return this.DestinationIdentifierField;
            }
            set {
                this.DestinationIdentifierField = value;
            }
        }
    }
}
