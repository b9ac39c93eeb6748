namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveStrategicServiceableStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveStrategicServiceableStopArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> AdjustedFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> AdjustedPerUnitServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LineNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.SaveAssignedRecurringOrderArgs[] OrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ServiceLocationEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> AdjustedFixedServiceTime {
            get {
                return this.AdjustedFixedServiceTimeField;
            }
            set {
                this.AdjustedFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> AdjustedPerUnitServiceTime {
            get {
                return this.AdjustedPerUnitServiceTimeField;
            }
            set {
                this.AdjustedPerUnitServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateOverride {
            get {
                return this.CoordinateOverrideField;
            }
            set {
                this.CoordinateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineNumber {
            get {
                return this.LineNumberField;
            }
            set {
                this.LineNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.SaveAssignedRecurringOrderArgs[] Orders {
            get {
                return this.OrdersField;
            }
            set {
                this.OrdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveNonServiceableStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveNonServiceableStopArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PlacementType PlacementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone TimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paid {
            get {
                return this.PaidField;
            }
            set {
                this.PaidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PlacementType PlacementType {
            get {
                return this.PlacementTypeField;
            }
            set {
                this.PlacementTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                this.TimeZoneField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveMidRouteDepotStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveMidRouteDepotStopArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<Fenrario.Apex.Client.Common.Core.Models.LoadAction> LoadActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> ReloadTimeOverrideField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Fenrario.Apex.Client.Common.Core.Models.LoadAction> LoadAction {
            get {
                return this.LoadActionField;
            }
            set {
                this.LoadActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> ReloadTimeOverride {
            get {
                return this.ReloadTimeOverrideField;
            }
            set {
                this.ReloadTimeOverrideField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveRouteDelayArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveRouteDelayArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteDelayReasonCodeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseCurrentTimeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteDelayReasonCodeEntityKey {
            get {
                return this.RouteDelayReasonCodeEntityKeyField;
            }
            set {
                this.RouteDelayReasonCodeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCurrentTime {
            get {
                return this.UseCurrentTimeField;
            }
            set {
                this.UseCurrentTimeField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveMaintenanceStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveMaintenanceStopArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MaintenanceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> PlannedDurationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MaintenanceLocationEntityKey {
            get {
                return this.MaintenanceLocationEntityKeyField;
            }
            set {
                this.MaintenanceLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedDuration {
            get {
                return this.PlannedDurationField;
            }
            set {
                this.PlannedDurationField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveLayoverStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveLayoverStopArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LayoverDeparture DepartureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LayoverLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlacementType_PlacementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone TimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LayoverDeparture Departure {
            get {
                return this.DepartureField;
            }
            set {
                this.DepartureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LayoverLocationEntityKey {
            get {
                return this.LayoverLocationEntityKeyField;
            }
            set {
                this.LayoverLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paid {
            get {
                return this.PaidField;
            }
            set {
                this.PaidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlacementType_PlacementType {
            get {
                return this.PlacementType_PlacementTypeField;
            }
            set {
                this.PlacementType_PlacementTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                this.TimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PlacementType PlacementType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.PlacementType retVal;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.PlacementType>(this.PlacementType_PlacementType, out retVal);
                return retVal;
            }
            set {
                this.PlacementType_PlacementType = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutePathResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RoutePathResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelPathResult FullPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelPathResult NavigationPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelPathResult RemainingPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ResourceEventSet ResourceEventSetField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult FullPath {
            get {
                return this.FullPathField;
            }
            set {
                this.FullPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult NavigationPath {
            get {
                return this.NavigationPathField;
            }
            set {
                this.NavigationPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult RemainingPath {
            get {
                return this.RemainingPathField;
            }
            set {
                this.RemainingPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ResourceEventSet ResourceEventSet {
            get {
                return this.ResourceEventSetField;
            }
            set {
                this.ResourceEventSetField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelPathResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class TravelPathResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.NetworkArcEndpointID[] ArcEndpointIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelArcLabel[] ArcLabelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CompressedPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelCost CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode[] DestinationPathErrorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] DestinationPointIndicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] DirectionPointIndicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelDirectionsStep[] DirectionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PointPath PathField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkArcEndpointID[] ArcEndpointIDs {
            get {
                return this.ArcEndpointIDsField;
            }
            set {
                this.ArcEndpointIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelArcLabel[] ArcLabels {
            get {
                return this.ArcLabelsField;
            }
            set {
                this.ArcLabelsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CompressedPath {
            get {
                return this.CompressedPathField;
            }
            set {
                this.CompressedPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelCost Cost {
            get {
                return this.CostField;
            }
            set {
                this.CostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathErrorCode[] DestinationPathErrors {
            get {
                return this.DestinationPathErrorsField;
            }
            set {
                this.DestinationPathErrorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DestinationPointIndices {
            get {
                return this.DestinationPointIndicesField;
            }
            set {
                this.DestinationPointIndicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DirectionPointIndices {
            get {
                return this.DirectionPointIndicesField;
            }
            set {
                this.DirectionPointIndicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelDirectionsStep[] Directions {
            get {
                return this.DirectionsField;
            }
            set {
                this.DirectionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PointPath Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelDirectionsStep", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.SimpleTravelDirectionsStep))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TurnPenaltyTravelDirectionsStep))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WaitPenaltyTravelDirectionsStep))]
    public class TravelDirectionsStep : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TravelCost CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate LocationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TravelCost Cost {
            get {
                return this.CostField;
            }
            set {
                this.CostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate Location {
            get {
                return this.LocationField;
            }
            set {
                this.LocationField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SimpleTravelDirectionsStep", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SimpleTravelDirectionsStep : Fenrario.Apex.Client.Common.Core.Models.TravelDirectionsStep {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StreetNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Instruction {
            get {
                return this.InstructionField;
            }
            set {
                this.InstructionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetName {
            get {
                return this.StreetNameField;
            }
            set {
                this.StreetNameField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TurnPenaltyTravelDirectionsStep", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class TurnPenaltyTravelDirectionsStep : Fenrario.Apex.Client.Common.Core.Models.TravelDirectionsStep {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan DurationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WaitPenaltyTravelDirectionsStep", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class WaitPenaltyTravelDirectionsStep : Fenrario.Apex.Client.Common.Core.Models.TravelDirectionsStep {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan DurationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExecuteReportGroupParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ExecuteReportGroupParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ReportParameter[] ParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ReportGroupEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportParameter[] Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ReportGroupEntityKey {
            get {
                return this.ReportGroupEntityKeyField;
            }
            set {
                this.ReportGroupEntityKeyField = value;
            }
        }
    }
    
    /// <summary>
    /// DataContract for ResetPasswordResult.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://fenrario.com/apex/DataContracts/", Name="ResetPasswordResult")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ResetPasswordResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ResetPasswordResult.ErrorCode ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UserEntityKeyField;
        
        /// <summary>
        /// DataMember property Error
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ResetPasswordResult.ErrorCode Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }
        
        /// <summary>
        /// DataMember property UserEntityKey
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UserEntityKey {
            get {
                return this.UserEntityKeyField;
            }
            set {
                this.UserEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Named constants for ErrorCode
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Namespace="http://fenrario.com/apex/DataContracts/", Name="ResetPasswordResult.ErrorCode")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ErrorCode : int {
            [System.Runtime.Serialization.EnumMember()]
            EmailAddressNotFound = 0,
            [System.Runtime.Serialization.EnumMember()]
            UserDisabled = 1,
            [System.Runtime.Serialization.EnumMember()]
            UserLocked = 2,
            [System.Runtime.Serialization.EnumMember()]
            ErrorSendingEmail = 3,
            [System.Runtime.Serialization.EnumMember()]
            UnknownError = 4,
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExecuteReportParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ExecuteReportParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OutputFormatType_OutputFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ReportParameter[] ParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ReportEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutputFormatType_OutputFormat {
            get {
                return this.OutputFormatType_OutputFormatField;
            }
            set {
                this.OutputFormatType_OutputFormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportParameter[] Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ReportEntityKey {
            get {
                return this.ReportEntityKeyField;
            }
            set {
                this.ReportEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Named constants for OutputFormatType
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Namespace="http://fenrario.com/apex/DataContracts/", Name="ExecuteReportParameters.OutputFormatType")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum OutputFormatType : int {
            [System.Runtime.Serialization.EnumMember()]
            MSWord = 0,
            [System.Runtime.Serialization.EnumMember()]
            MSExcel = 1,
            [System.Runtime.Serialization.EnumMember()]
            RTF = 2,
            [System.Runtime.Serialization.EnumMember()]
            HTML = 3,
            [System.Runtime.Serialization.EnumMember()]
            PDF = 4,
            [System.Runtime.Serialization.EnumMember()]
            XML = 5,
            [System.Runtime.Serialization.EnumMember()]
            CharacterSeparatedValues = 6,
            [System.Runtime.Serialization.EnumMember()]
            CharacterSeparatedValuesRaw = 7,
            [System.Runtime.Serialization.EnumMember()]
            Custom = 8,
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType OutputFormat {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType retVal;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType>(this.OutputFormatType_OutputFormat, out retVal);
                return retVal;
            }
            set {
                this.OutputFormatType_OutputFormat = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkDateTimePeriod", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class NetworkDateTimePeriod : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte EndHourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte EndMinuteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkDateType_DateTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte StartHourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte StartMinuteField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte EndHour {
            get {
                return this.EndHourField;
            }
            set {
                this.EndHourField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte EndMinute {
            get {
                return this.EndMinuteField;
            }
            set {
                this.EndMinuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkDateType_DateType {
            get {
                return this.NetworkDateType_DateTypeField;
            }
            set {
                this.NetworkDateType_DateTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte StartHour {
            get {
                return this.StartHourField;
            }
            set {
                this.StartHourField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte StartMinute {
            get {
                return this.StartMinuteField;
            }
            set {
                this.StartMinuteField = value;
            }
        }

        public NetworkDateTimePeriod(System.DateTime startTime, System.DateTime endTime) {
            DateType = NetworkDateType.Daily;
            StartHour = (byte)startTime.Hour;
            StartMinute = (byte)startTime.Minute;
            EndHour = (byte)endTime.Hour;
            EndMinute = (byte)endTime.Minute;
        }

        /// <inheritdoc/>
        public override string ToString() {
            if (DateType == Models.NetworkDateType.Daily) {
                return string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.NetworkDateTimePeriodFormatString, StartHour, StartMinute.ToString("D2"), EndHour, EndMinute.ToString("D2"));
            }
            return base.ToString();
        }

        /// <summary>
        /// Gets the daily only start time
        /// </summary>
        public System.DateTime? DailyStartTime {
            get {
                return DateType == Models.NetworkDateType.Daily ? (System.DateTime?)new System.DateTime(1, 1, 1, StartHour, StartMinute, 0) : (System.DateTime?)null;
            }
        }

        /// <summary>
        /// Gets the daily only end time
        /// </summary>
        public System.DateTime? DailyEndTime {
            get {
                return DateType == Models.NetworkDateType.Daily ? (System.DateTime?)new System.DateTime(1, 1, 1, EndHour, EndMinute, 0) : (System.DateTime?)null;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkDateType DateType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.NetworkDateType retVal;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.NetworkDateType>(this.NetworkDateType_DateType, out retVal);
                return retVal;
            }
            set {
                this.NetworkDateType_DateType = value.ToString();
            }
        }
    }
}
