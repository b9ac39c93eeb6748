namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpgradeFenrarioTelematicsDeviceConfigurationInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public class UpgradeFenrarioTelematicsDeviceConfigurationInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfigVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirmwareVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScriptVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TelematicsDeviceEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpgradeFirmwareField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpgradeScriptField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpgradeVehicleDatabaseField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpgradeVehicleInterfaceFirmwareField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleDatabaseVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleInterfaceFirmwareVersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfigVersion {
            get {
                return this.ConfigVersionField;
            }
            set {
                this.ConfigVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScriptVersion {
            get {
                return this.ScriptVersionField;
            }
            set {
                this.ScriptVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpgradeFirmware {
            get {
                return this.UpgradeFirmwareField;
            }
            set {
                this.UpgradeFirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpgradeScript {
            get {
                return this.UpgradeScriptField;
            }
            set {
                this.UpgradeScriptField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpgradeVehicleDatabase {
            get {
                return this.UpgradeVehicleDatabaseField;
            }
            set {
                this.UpgradeVehicleDatabaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpgradeVehicleInterfaceFirmware {
            get {
                return this.UpgradeVehicleInterfaceFirmwareField;
            }
            set {
                this.UpgradeVehicleInterfaceFirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleDatabaseVersion {
            get {
                return this.VehicleDatabaseVersionField;
            }
            set {
                this.VehicleDatabaseVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInterfaceFirmwareVersion {
            get {
                return this.VehicleInterfaceFirmwareVersionField;
            }
            set {
                this.VehicleInterfaceFirmwareVersionField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveRouteTemplateArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public class SaveRouteTemplateArgs : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowAdditionalOrdersAfterSequenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowAdditionalOrdersBeforeSequenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowAdditionalOrdersInBetweenSequenceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowAdditionalOrdersWithNoRouteIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlwaysCreateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Color ColorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_DeliveryDaysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DestinationDepotEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DispatcherEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RouteTemplateEquipmentBase[] EquipmentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HelperField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DomainInstance InstanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsStopSequenceLockedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastStopIsDestinationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadAction_OriginLoadActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short LoadPriorityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> MaximumRuntimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> MaximumTravelTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OriginDepotEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> PostRouteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> PreRouteTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> PreferredRuntimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] RouteTemplateSetsEntityKeysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouterEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartsOnPreviousDayField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.SaveStopTemplateArgs[] StopTemplatesArgsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TeamSplitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeeklyRoutingDayNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.RouteTemplateWorker[] WorkersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAdditionalOrdersAfterSequence {
            get {
                return this.AllowAdditionalOrdersAfterSequenceField;
            }
            set {
                this.AllowAdditionalOrdersAfterSequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAdditionalOrdersBeforeSequence {
            get {
                return this.AllowAdditionalOrdersBeforeSequenceField;
            }
            set {
                this.AllowAdditionalOrdersBeforeSequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAdditionalOrdersInBetweenSequence {
            get {
                return this.AllowAdditionalOrdersInBetweenSequenceField;
            }
            set {
                this.AllowAdditionalOrdersInBetweenSequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAdditionalOrdersWithNoRouteId {
            get {
                return this.AllowAdditionalOrdersWithNoRouteIdField;
            }
            set {
                this.AllowAdditionalOrdersWithNoRouteIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlwaysCreate {
            get {
                return this.AlwaysCreateField;
            }
            set {
                this.AlwaysCreateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Color Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_DeliveryDays {
            get {
                return this.DayOfWeekFlags_DeliveryDaysField;
            }
            set {
                this.DayOfWeekFlags_DeliveryDaysField = value;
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
        public System.Nullable<long> DestinationDepotEntityKey {
            get {
                return this.DestinationDepotEntityKeyField;
            }
            set {
                this.DestinationDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DispatcherEntityKey {
            get {
                return this.DispatcherEntityKeyField;
            }
            set {
                this.DispatcherEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplateEquipmentBase[] Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                this.EquipmentField = value;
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
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance Instance {
            get {
                return this.InstanceField;
            }
            set {
                this.InstanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsStopSequenceLocked {
            get {
                return this.IsStopSequenceLockedField;
            }
            set {
                this.IsStopSequenceLockedField = value;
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
        public string LoadAction_OriginLoadAction {
            get {
                return this.LoadAction_OriginLoadActionField;
            }
            set {
                this.LoadAction_OriginLoadActionField = value;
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
        public System.Nullable<System.TimeSpan> MaximumRuntime {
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
        public long OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PostRouteTime {
            get {
                return this.PostRouteTimeField;
            }
            set {
                this.PostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PreRouteTime {
            get {
                return this.PreRouteTimeField;
            }
            set {
                this.PreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PreferredRuntime {
            get {
                return this.PreferredRuntimeField;
            }
            set {
                this.PreferredRuntimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] RouteTemplateSetsEntityKeys {
            get {
                return this.RouteTemplateSetsEntityKeysField;
            }
            set {
                this.RouteTemplateSetsEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouterEntityKey {
            get {
                return this.RouterEntityKeyField;
            }
            set {
                this.RouterEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartsOnPreviousDay {
            get {
                return this.StartsOnPreviousDayField;
            }
            set {
                this.StartsOnPreviousDayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.SaveStopTemplateArgs[] StopTemplatesArgs {
            get {
                return this.StopTemplatesArgsField;
            }
            set {
                this.StopTemplatesArgsField = value;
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
        public System.Nullable<int> WeeklyRoutingDayNumber {
            get {
                return this.WeeklyRoutingDayNumberField;
            }
            set {
                this.WeeklyRoutingDayNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplateWorker[] Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        public static Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs SaveArgsForRouteTemplate(Fenrario.Apex.Client.Common.Core.Models.RouteTemplate template) {
            Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs args = new Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs();
            args.AllowAdditionalOrdersAfterSequence = template.AllowAdditionalOrdersAfterSequence;
            args.AllowAdditionalOrdersBeforeSequence = template.AllowAdditionalOrdersBeforeSequence;
            args.AllowAdditionalOrdersInBetweenSequence = template.AllowAdditionalOrdersInBetweenSequence;
            args.AllowAdditionalOrdersWithNoRouteId = template.AllowAdditionalOrdersWithNoRouteId;
            args.AlwaysCreate = template.AlwaysCreate;
            args.Color = new Fenrario.Apex.Client.Common.Core.Models.Color { Alpha = template.Color.A, Red = template.Color.R, Green = template.Color.G, Blue = template.Color.B };
            args.DeliveryDays = template.DeliveryDays;
            args.Description = template.Description;
            args.DestinationDepotEntityKey = template.DestinationDepotEntityKey;
            args.Equipment = template.Equipment;
            args.ExtensionData = template.ExtensionData;
            args.Helper = template.Helper;
            args.Identifier = template.Identifier;
            args.Instance = template.DomainInstance;
            args.IsStopSequenceLocked = template.IsStopSequenceLocked;
            args.MaximumRuntime = template.MaximumRuntime;
            args.MaximumTravelTime = template.MaximumTravelTime;
            args.OriginDepotEntityKey = template.OriginDepotEntityKey;
            args.OriginLoadAction = template.OriginLoadAction;
            args.PostRouteTime = template.PostRouteTime;
            args.PreferredRuntime = template.PreferredRuntime;
            args.PreRouteTime = template.PreRouteTime;
            args.StartTime = template.StartTime;
            args.TeamSplit = template.TeamSplit;
            args.Workers = template.Workers;
            args.RouterEntityKey = template.RouterEntityKey;
            args.DispatcherEntityKey = template.DispatcherEntityKey;
            args.LastStopIsDestination = template.LastStopIsDestination;
            args.StartsOnPreviousDay = template.StartsOnPreviousDay;
            args.WeeklyRoutingDayNumber = template.WeeklyRoutingDayNumber;
            args.LoadPriority = template.LoadPriority;
            return args;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags DeliveryDays {
            get {
                Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags deliveryDays;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags>(this.DayOfWeekFlags_DeliveryDays, out deliveryDays);
                return deliveryDays;
            }
            set {
                this.DayOfWeekFlags_DeliveryDays = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LoadAction OriginLoadAction {
            get {
                Fenrario.Apex.Client.Common.Core.Models.LoadAction originLoadAction;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.LoadAction>(this.LoadAction_OriginLoadAction, out originLoadAction);
                return originLoadAction;
            }
            set {
                this.LoadAction_OriginLoadAction = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// Parent of the various stop templates.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveStopTemplateArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveMidRouteDepotStopTemplateArgs))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveServiceableStopTemplateArgs))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveLayoverStopTemplateArgs))]
    public class SaveStopTemplateArgs : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveMidRouteDepotStopTemplateArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public class SaveMidRouteDepotStopTemplateArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopTemplateArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlwaysCreateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DepotEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadAction_LoadActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> ReloadTimeOverrideField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlwaysCreate {
            get {
                return this.AlwaysCreateField;
            }
            set {
                this.AlwaysCreateField = value;
            }
        }
        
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
        public string LoadAction_LoadAction {
            get {
                return this.LoadAction_LoadActionField;
            }
            set {
                this.LoadAction_LoadActionField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LoadAction LoadAction {
            get {
                Fenrario.Apex.Client.Common.Core.Models.LoadAction loadAction;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.LoadAction>(this.LoadAction_LoadAction, out loadAction);
                return loadAction;
            }
            set {
                this.LoadAction_LoadAction = value.ToString();
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveServiceableStopTemplateArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public class SaveServiceableStopTemplateArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopTemplateArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ServiceLocationEntityKeyField;
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveLayoverStopTemplateArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public class SaveLayoverStopTemplateArgs : Fenrario.Apex.Client.Common.Core.Models.SaveStopTemplateArgs {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LayoverDeparture DepartureField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LayoverLocationEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PlacementType PlacementTypeField;
        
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
        public Fenrario.Apex.Client.Common.Core.Models.PlacementType PlacementType {
            get {
                return this.PlacementTypeField;
            }
            set {
                this.PlacementTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuggestLayoverTemplateOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public class SuggestLayoverTemplateOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] AdditionalLayoverLocationEntityKeysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.LayoverDeparture DepartureTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumToSuggestField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement PlacementField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] AdditionalLayoverLocationEntityKeys {
            get {
                return this.AdditionalLayoverLocationEntityKeysField;
            }
            set {
                this.AdditionalLayoverLocationEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LayoverDeparture DepartureType {
            get {
                return this.DepartureTypeField;
            }
            set {
                this.DepartureTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumToSuggest {
            get {
                return this.NumToSuggestField;
            }
            set {
                this.NumToSuggestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement Placement {
            get {
                return this.PlacementField;
            }
            set {
                this.PlacementField = value;
            }
        }
    }
}
