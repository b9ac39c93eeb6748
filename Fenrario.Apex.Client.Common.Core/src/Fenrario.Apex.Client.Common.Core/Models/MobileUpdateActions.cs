namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogOffAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LogOffAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogOnAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LogOnAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsCoDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsCoDriver {
            get {
                return this.IsCoDriverField;
            }
            set {
                this.IsCoDriverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportClientApplicationInfoAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReportClientApplicationInfoAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ClientApplicationIdentifier {
            get {
                return this.ClientApplicationIdentifierField;
            }
            set {
                this.ClientApplicationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupStopBasedAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContract" +
        "s")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ArriveGroupStopAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DepartGroupStopAction))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GroupStopBasedAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.GroupStop.Identity GroupStopKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.GroupStop.Identity GroupStopKey {
            get {
                return this.GroupStopKeyField;
            }
            set {
                this.GroupStopKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArriveGroupStopAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
        "tracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ArriveGroupStopAction : Fenrario.Apex.Client.Common.Core.Models.GroupStopBasedAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime ArrivalTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepartGroupStopAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCo" +
        "ntracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DepartGroupStopAction : Fenrario.Apex.Client.Common.Core.Models.GroupStopBasedAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime DepartureTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteOptimizationResponseAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RouteOptimizationResponseAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RejectionReasonCodeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ResponseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouteOptimizationSuggestionKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteSuggestionStatus_SuggestionStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RejectionReasonCodeEntityKey {
            get {
                return this.RejectionReasonCodeEntityKeyField;
            }
            set {
                this.RejectionReasonCodeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ResponseTime {
            get {
                return this.ResponseTimeField;
            }
            set {
                this.ResponseTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteOptimizationSuggestionKey {
            get {
                return this.RouteOptimizationSuggestionKeyField;
            }
            set {
                this.RouteOptimizationSuggestionKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteSuggestionStatus_SuggestionStatus
        {
            get
            {
                return this.RouteSuggestionStatus_SuggestionStatusField;
            }
            set
            {
                this.RouteSuggestionStatus_SuggestionStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteSuggestionStatus SuggestionStatus
        {
            get
            {
                RouteSuggestionStatus result;
                System.Enum.TryParse<RouteSuggestionStatus>(RouteSuggestionStatus_SuggestionStatus, out result);
                return result;
            }
            set
            {
                RouteSuggestionStatus_SuggestionStatus = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendCompressedDataSetAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendCompressedDataSetAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CompressedDataSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan OffsetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CompressedDataSet {
            get {
                return this.CompressedDataSetField;
            }
            set {
                this.CompressedDataSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Offset {
            get {
                return this.OffsetField;
            }
            set {
                this.OffsetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StationaryEndAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StationaryEndAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StationaryStartAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StationaryStartAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentDropHookAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services." +
        "Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EquipmentDropHookAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.EquipmentDescriptor EquipmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHookField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTrailerEmptyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDescriptor Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                this.EquipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHook {
            get {
                return this.IsHookField;
            }
            set {
                this.IsHookField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrailerEmpty {
            get {
                return this.IsTrailerEmptyField;
            }
            set {
                this.IsTrailerEmptyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKey {
            get {
                return this.StopKeyField;
            }
            set {
                this.StopKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceErrorUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario" +
        ".Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TelematicsDeviceErrorUpdateAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceErrorType_ErrorTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceErrorType_ErrorType {
            get {
                return this.DeviceErrorType_ErrorTypeField;
            }
            set {
                this.DeviceErrorType_ErrorTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DeviceErrorType ErrorType
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.DeviceErrorType result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.DeviceErrorType>(DeviceErrorType_ErrorType, out result);
                return result;
            }
            set
            {
                DeviceErrorType_ErrorType = value.ToString();
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceCommsStatusUpdateAction", Namespace="http://schemas.d" +
        "atacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TelematicsDeviceCommsStatusUpdateAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsVehicleBusCommsDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsVehicleBusDetectedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsVehicleBusCommsDisabled {
            get {
                return this.IsVehicleBusCommsDisabledField;
            }
            set {
                this.IsVehicleBusCommsDisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsVehicleBusDetected {
            get {
                return this.IsVehicleBusDetectedField;
            }
            set {
                this.IsVehicleBusDetectedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceIgnitionKillSwitchResponseAction", Namespace="http://schem" +
        "as.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TelematicsDeviceIgnitionKillSwitchResponseAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequestedValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequestedValue {
            get {
                return this.RequestedValueField;
            }
            set {
                this.RequestedValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceOutputChangeResponseAction", Namespace="http://schemas.d" +
        "atacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TelematicsDeviceOutputChangeResponseAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OutputField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequestedValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Output {
            get {
                return this.OutputField;
            }
            set {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequestedValue {
            get {
                return this.RequestedValueField;
            }
            set {
                this.RequestedValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VehicleBusInfoUpdateAction", Namespace="http://schemas.datacontract.o" +
        "rg/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class VehicleBusInfoUpdateAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.VehicleBusComponent[] VehicleBusComponentsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.VehicleBusComponent[] VehicleBusComponents {
            get {
                return this.VehicleBusComponentsField;
            }
            set {
                this.VehicleBusComponentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddNonServiceableStopAction", Namespace="http://schemas.datacontrac" +
        "t.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AddNonServiceableStopAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLayoverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.SaveNonServiceableStopArgs NonServiceableStopArgsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Placement PlacementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLayover {
            get {
                return this.IsLayoverField;
            }
            set {
                this.IsLayoverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.SaveNonServiceableStopArgs NonServiceableStopArgs {
            get {
                return this.NonServiceableStopArgsField;
            }
            set {
                this.NonServiceableStopArgsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Placement Placement {
            get {
                return this.PlacementField;
            }
            set {
                this.PlacementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKey {
            get {
                return this.StopKeyField;
            }
            set {
                this.StopKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Placement", Namespace="http://schemas.datacontract.org/2004/07/Roa" +
        "dnet.Apex.Server.Services.Routing.DataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnRoutePlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnDeviceStopPlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnRouteByIndicesPlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnTerritoryPlacement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnTerritoryAndRoutesPlacement))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Placement : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TargetServicePatternEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstance {
            get {
                return this.RouteInstanceField;
            }
            set {
                this.RouteInstanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TargetServicePatternEntityKey {
            get {
                return this.TargetServicePatternEntityKeyField;
            }
            set {
                this.TargetServicePatternEntityKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnStopPlacement", Namespace="http://schemas.datacontract.org/2004" +
        "/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OnStopPlacement : Fenrario.Apex.Client.Common.Core.Models.Placement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CombineIfAbleStopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Position_PlaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OnStopPlacementInfo StopPlacementInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CombineIfAbleStopEntityKey {
            get {
                return this.CombineIfAbleStopEntityKeyField;
            }
            set {
                this.CombineIfAbleStopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Position_Place {
            get {
                return this.Position_PlaceField;
            }
            set {
                this.Position_PlaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OnStopPlacementInfo StopPlacementInfo {
            get {
                return this.StopPlacementInfoField;
            }
            set {
                this.StopPlacementInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement.Position Place
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement.Position result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement.Position>(Position_Place, out result);
                return result;
            }
            set
            {
                Position_Place = value.ToString();
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OnStopPlacement.Position", Namespace="http://schemas.datacontract.or" +
            "g/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum Position
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            After = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Before = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Combine = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CombineIfAble = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Inline = 4,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnRoutePlacement", Namespace="http://schemas.datacontract.org/200" +
        "4/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OnRoutePlacement : Fenrario.Apex.Client.Common.Core.Models.Placement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnRoutePlacement_Position_PlaceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnRoutePlacement_Position_Place {
            get {
                return this.OnRoutePlacement_Position_PlaceField;
            }
            set {
                this.OnRoutePlacement_Position_PlaceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OnRoutePlacement.Position Place
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.OnRoutePlacement.Position result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.OnRoutePlacement.Position>(OnRoutePlacement_Position_Place, out result);
                return result;
            }
            set
            {
                OnRoutePlacement_Position_Place = value.ToString();
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OnRoutePlacement.Position", Namespace="http://schemas.datacontrac" +
            "t.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum Position
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            First = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Last = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NextAvailable = 2,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnDeviceStopPlacement", Namespace="http://schemas.datacontract.org" +
        "/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OnDeviceStopPlacement : Fenrario.Apex.Client.Common.Core.Models.Placement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DeviceStopIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnStopPlacement_Position_PlaceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeviceStopId {
            get {
                return this.DeviceStopIdField;
            }
            set {
                this.DeviceStopIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnStopPlacement_Position_Place {
            get {
                return this.OnStopPlacement_Position_PlaceField;
            }
            set {
                this.OnStopPlacement_Position_PlaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement.Position Place {
            get {
                Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement.Position result;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement.Position>(OnStopPlacement_Position_Place, out result);
                return result;
            }
            set {
                OnStopPlacement_Position_Place = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OnRouteByIndicesPlacement", Namespace="http://schemas.datacontract.org/2" +
        "004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OnRouteByIndicesPlacement : Fenrario.Apex.Client.Common.Core.Models.Placement {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OnRouteByIndicesPlacement.TaskTypeToIndex[] TaskIndicesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OnRouteByIndicesPlacement.TaskTypeToIndex[] TaskIndices {
            get {
                return this.TaskIndicesField;
            }
            set {
                this.TaskIndicesField = value;
            }
        }
        
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="OnRouteByIndicesPlacement.TaskTypeToIndex", Namespace="http://schemas." +
            "datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class TaskTypeToIndex : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int IndexField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private Fenrario.Apex.Client.Common.Core.Models.OnStopPlacementInfo StopPlacementInfoField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string TaskType_TaskTypeField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Index {
                get {
                    return this.IndexField;
                }
                set {
                    this.IndexField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.OnStopPlacementInfo StopPlacementInfo {
                get {
                    return this.StopPlacementInfoField;
                }
                set {
                    this.StopPlacementInfoField = value;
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
            public Fenrario.Apex.Client.Common.Core.Models.TaskType TaskType
            {
                get
                {
                    Fenrario.Apex.Client.Common.Core.Models.TaskType result;
                    System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.TaskType>(TaskType_TaskType, out result);
                    return result;
                }
                set
                {
                    TaskType_TaskType = value.ToString();
                }
            }
        }
    }
}
