#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveRouteArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SaveRouteArgs : object, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Color ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> CustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DestinationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkflowExtension[] DestinationWorkflowExtensionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DestinationWorkflowStopTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DispatcherEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteEquipmentBase[] EquipmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FirstStopIsOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance InstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteJurisdiction[] JurisdictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KeepRelativeSequenceOfLockedStopsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastStopIsDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short LoadPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan MaximumRuntimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> MaximumTravelTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> OriginDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LoadAction OriginLoadActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkflowExtension[] OriginWorkflowExtensionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginWorkflowStopTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long PassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RoutePhase PhaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PostRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PreRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PreferredRuntimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteTender[] RouteTendersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouterEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldTreatAsTemplateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TeamSplitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TerritoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteWorker[] WorkersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkflowConfigurationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkflowExtension[] WorkflowExtensionsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Color Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DestinationEntityKey {
            get {
                return this.DestinationEntityKeyField;
            }
            set {
                this.DestinationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] DestinationWorkflowExtensions {
            get {
                return this.DestinationWorkflowExtensionsField;
            }
            set {
                this.DestinationWorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationWorkflowStopTypeIdentifier {
            get {
                return this.DestinationWorkflowStopTypeIdentifierField;
            }
            set {
                this.DestinationWorkflowStopTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DispatcherEntityKey {
            get {
                return this.DispatcherEntityKeyField;
            }
            set {
                this.DispatcherEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteEquipmentBase[] Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                this.EquipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstStopIsOrigin {
            get {
                return this.FirstStopIsOriginField;
            }
            set {
                this.FirstStopIsOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Helper {
            get {
                return this.HelperField;
            }
            set {
                this.HelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance Instance {
            get {
                return this.InstanceField;
            }
            set {
                this.InstanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteJurisdiction[] Jurisdictions {
            get {
                return this.JurisdictionsField;
            }
            set {
                this.JurisdictionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepRelativeSequenceOfLockedStops {
            get {
                return this.KeepRelativeSequenceOfLockedStopsField;
            }
            set {
                this.KeepRelativeSequenceOfLockedStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short LoadPriority {
            get {
                return this.LoadPriorityField;
            }
            set {
                this.LoadPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MaximumRuntime {
            get {
                return this.MaximumRuntimeField;
            }
            set {
                this.MaximumRuntimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MaximumTravelTime {
            get {
                return this.MaximumTravelTimeField;
            }
            set {
                this.MaximumTravelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoadAction OriginLoadAction {
            get {
                return this.OriginLoadActionField;
            }
            set {
                this.OriginLoadActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] OriginWorkflowExtensions {
            get {
                return this.OriginWorkflowExtensionsField;
            }
            set {
                this.OriginWorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginWorkflowStopTypeIdentifier {
            get {
                return this.OriginWorkflowStopTypeIdentifierField;
            }
            set {
                this.OriginWorkflowStopTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PassEntityKey {
            get {
                return this.PassEntityKeyField;
            }
            set {
                this.PassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RoutePhase Phase {
            get {
                return this.PhaseField;
            }
            set {
                this.PhaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PostRouteTime {
            get {
                return this.PostRouteTimeField;
            }
            set {
                this.PostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PreRouteTime {
            get {
                return this.PreRouteTimeField;
            }
            set {
                this.PreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PreferredRuntime {
            get {
                return this.PreferredRuntimeField;
            }
            set {
                this.PreferredRuntimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteTender[] RouteTenders {
            get {
                return this.RouteTendersField;
            }
            set {
                this.RouteTendersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RouterEntityKey {
            get {
                return this.RouterEntityKeyField;
            }
            set {
                this.RouterEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldTreatAsTemplateOverride {
            get {
                return this.ShouldTreatAsTemplateOverrideField;
            }
            set {
                this.ShouldTreatAsTemplateOverrideField = value;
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
        public bool TeamSplit {
            get {
                return this.TeamSplitField;
            }
            set {
                this.TeamSplitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TerritoryEntityKey {
            get {
                return this.TerritoryEntityKeyField;
            }
            set {
                this.TerritoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteWorker[] Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkflowConfigurationEntityKey {
            get {
                return this.WorkflowConfigurationEntityKeyField;
            }
            set {
                this.WorkflowConfigurationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] WorkflowExtensions {
            get {
                return this.WorkflowExtensionsField;
            }
            set {
                this.WorkflowExtensionsField = value;
            }
        }

        public static SaveRouteArgs SaveArgsForRoute(Route route)
        {
            var savingOwnerInstance = route.EntityKey>=0 ? route.DomainInstance : null;

            if (savingOwnerInstance == null && // An artifact (no knowledge of history)
                route.Action == ActionType.None && 
                route.Phase == RoutePhase.Strategic && 
                UserPermissions.HasSaveOnDemand && 
                route.EntityKey < 0)
            {
                savingOwnerInstance = route.DomainInstance;
            }

            return new SaveRouteArgs
            {
                Color = route.Color,
                CustomProperties = route.CustomProperties,
                Description = route.Description,
                DestinationEntityKey = route.DestinationDepotEntityKey,
                DispatcherEntityKey = route.DispatcherEntityKey,
                ExtensionData = route.ExtensionData,
                Equipment = route.Equipment,
                FirstStopIsOrigin = route.FirstStopIsOrigin,
                Helper = route.Helper,
                Identifier = route.Identifier,
                Instance = savingOwnerInstance,
                KeepRelativeSequenceOfLockedStops = route.KeepRelativeSequenceOfLockedStops,
                LastStopIsDestination = route.LastStopIsDestination,
                MaximumRuntime = route.MaximumRuntime,
                MaximumTravelTime = route.MaximumTravelTime,
                OriginDepotEntityKey = route.OriginDepotEntityKey > 0 ? route.OriginDepotEntityKey : (long?)null,
                OriginLoadAction = route.OriginLoadAction,
                PassEntityKey = route.PassEntityKey,
                PostRouteTime = route.PostRouteTime,
                PreferredRuntime = route.PreferredRuntime,
                PreRouteTime = route.PreRouteTime,
                RouterEntityKey = route.RouterEntityKey,
                StartTime = route.StartTime.Value,
                TeamSplit = route.TeamSplit,
                Workers = route.Workers,
                Phase = route.Phase,
                ShouldTreatAsTemplateOverride = route.ShouldTreatAsTemplateOverride,
                Jurisdictions = route.Jurisdictions,
                LoadPriority = route.LoadPriority,
                TerritoryEntityKey = route.Territory == null ? (long?)null : route.Territory.EntityKey                  
            };
        }
    }
}

#pragma warning restore 1591
