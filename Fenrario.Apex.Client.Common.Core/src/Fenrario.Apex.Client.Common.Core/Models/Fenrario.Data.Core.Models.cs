namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertProfile", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class ActiveAlertProfile : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveAlertMapType_MapViewTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveAlertTruckLocationVisibilityType_TruckLocationVisibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorsCsvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] EmailTemplateImage1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] EmailTemplateImage2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LogoImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LogoImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseDefaultThemeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveAlertMapType_MapViewType {
            get {
                return this.ActiveAlertMapType_MapViewTypeField;
            }
            set {
                this.ActiveAlertMapType_MapViewTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveAlertTruckLocationVisibilityType_TruckLocationVisibility {
            get {
                return this.ActiveAlertTruckLocationVisibilityType_TruckLocationVisibilityField;
            }
            set {
                this.ActiveAlertTruckLocationVisibilityType_TruckLocationVisibilityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationTitle {
            get {
                return this.ApplicationTitleField;
            }
            set {
                this.ApplicationTitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColorsCsv {
            get {
                return this.ColorsCsvField;
            }
            set {
                this.ColorsCsvField = value;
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
        public byte[] EmailTemplateImage1 {
            get {
                return this.EmailTemplateImage1Field;
            }
            set {
                this.EmailTemplateImage1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] EmailTemplateImage2 {
            get {
                return this.EmailTemplateImage2Field;
            }
            set {
                this.EmailTemplateImage2Field = value;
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
        public byte[] LogoImage {
            get {
                return this.LogoImageField;
            }
            set {
                this.LogoImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LogoImageHash {
            get {
                return this.LogoImageHashField;
            }
            set {
                this.LogoImageHashField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseDefaultTheme {
            get {
                return this.UseDefaultThemeField;
            }
            set {
                this.UseDefaultThemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertMapType MapViewType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ActiveAlertMapType result;
                System.Enum.TryParse(ActiveAlertMapType_MapViewType, out result);
                return result;
            }
            set {
                ActiveAlertMapType_MapViewType = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertTruckLocationVisibilityType TruckLocationVisibility {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ActiveAlertTruckLocationVisibilityType result;
                System.Enum.TryParse(ActiveAlertTruckLocationVisibilityType_TruckLocationVisibility, out result);
                return result;
            }
            set {
                ActiveAlertTruckLocationVisibilityType_TruckLocationVisibility = value.ToString();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Camera", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class Camera : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AudioEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionSSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DriverFacingEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AudioEnabled {
            get {
                return this.AudioEnabledField;
            }
            set {
                this.AudioEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionPassword {
            get {
                return this.ConnectionPasswordField;
            }
            set {
                this.ConnectionPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionSSID {
            get {
                return this.ConnectionSSIDField;
            }
            set {
                this.ConnectionSSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DriverFacingEnabled {
            get {
                return this.DriverFacingEnabledField;
            }
            set {
                this.DriverFacingEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionLevel", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class RegionLevel : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Depth {
            get {
                return this.DepthField;
            }
            set {
                this.DepthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
}

namespace Fenrario.Apex.Client.Common.Core.Models {
    using Fenrario.Apex.Client.Common.Core.Resources;
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipientTypeTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class ActiveAlertRecipientTypeTemplate : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveAlertMessageTypeFlags_MessageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeStopAttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotificationMethod_NotificationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveAlertMessageTypeFlags_MessageType {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypeField;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Body {
            get {
                return this.BodyField;
            }
            set {
                this.BodyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeStopAttachments {
            get {
                return this.IncludeStopAttachmentsField;
            }
            set {
                this.IncludeStopAttachmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationMethod_NotificationMethod {
            get {
                return this.NotificationMethod_NotificationMethodField;
            }
            set {
                this.NotificationMethod_NotificationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                this.SubjectField = value;
            }
        }
        
        public ActiveAlertRecipientTypeTemplate() {
            Subject = string.Empty;
            Body = string.Empty;
        }
        
        public string LocalizedMessageType {
            get {
                return Fenrario.Apex.Client.Common.Core.Models.ActiveAlertMessageTypeFlagsExtensions.ToLocalizedString(this.MessageType);
            }
        }
        
        public string LocalizedNotificationMethod {
            get {
                return Fenrario.Apex.Client.Common.Core.Models.NotificationMethodExtensions.ToLocalizedString(this.NotificationMethod);
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertMessageTypeFlags MessageType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ActiveAlertMessageTypeFlags result;
                System.Enum.TryParse(ActiveAlertMessageTypeFlags_MessageType, out result);
                return result;
            }
            set {
                ActiveAlertMessageTypeFlags_MessageType = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.NotificationMethod NotificationMethod {
            get {
                Fenrario.Apex.Client.Common.Core.Models.NotificationMethod result;
                System.Enum.TryParse(NotificationMethod_NotificationMethod, out result);
                return result;
            }
            set {
                NotificationMethod_NotificationMethod = value.ToString();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CannedTextMessage", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class CannedTextMessage : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes() {TitlePlural=ProjectResources.CannedTextMessageEntityTitlePlural, TitleSingular=ProjectResources.CannedTextMessageEntityTitleSingular, IconImageSmall=ProjectResources.CannedTextMessageIconImageSmall, FunctionalGroup=Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Dispatching, HasPermissions=true, HasImportPermission=false, HasImportOptions=false, IsCacheable=true};
        
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule MessageValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() {MaxLength=128, Required=true, ValidatedProperty=ProjectResources.MessageTitle};
        
        public override string ToString() {
            return Message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceInputOutputConfiguration", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class TelematicsDeviceInputOutputConfiguration : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DeletedEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceInputPortInfo InputPort1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceInputPortInfo InputPort2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceInputPortInfo InputPort3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceInputPortInfo InputPort4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceInputPortInfo InputPort5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceInputPortInfo InputPort6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceOutputPortInfo OutputPort1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceOutputPortInfo OutputPort2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceOutputPortInfo OutputPort3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceOutputPortInfo OutputPort4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceInputOutputConfigurationType_ConfigurationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceSensorPortInfo TemperatureSensorPort1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceSensorPortInfo TemperatureSensorPort2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TelematicsDeviceSensorPortInfo TemperatureSensorPort3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> VehicleBusReportedPowerTakeOffEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeletedEntityKey {
            get {
                return this.DeletedEntityKeyField;
            }
            set {
                this.DeletedEntityKeyField = value;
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
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputPortInfo InputPort1 {
            get {
                return this.InputPort1Field;
            }
            set {
                this.InputPort1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputPortInfo InputPort2 {
            get {
                return this.InputPort2Field;
            }
            set {
                this.InputPort2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputPortInfo InputPort3 {
            get {
                return this.InputPort3Field;
            }
            set {
                this.InputPort3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputPortInfo InputPort4 {
            get {
                return this.InputPort4Field;
            }
            set {
                this.InputPort4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputPortInfo InputPort5 {
            get {
                return this.InputPort5Field;
            }
            set {
                this.InputPort5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputPortInfo InputPort6 {
            get {
                return this.InputPort6Field;
            }
            set {
                this.InputPort6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputPortInfo OutputPort1 {
            get {
                return this.OutputPort1Field;
            }
            set {
                this.OutputPort1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputPortInfo OutputPort2 {
            get {
                return this.OutputPort2Field;
            }
            set {
                this.OutputPort2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputPortInfo OutputPort3 {
            get {
                return this.OutputPort3Field;
            }
            set {
                this.OutputPort3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputPortInfo OutputPort4 {
            get {
                return this.OutputPort4Field;
            }
            set {
                this.OutputPort4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceInputOutputConfigurationType_ConfigurationType {
            get {
                return this.TelematicsDeviceInputOutputConfigurationType_ConfigurationTypeField;
            }
            set {
                this.TelematicsDeviceInputOutputConfigurationType_ConfigurationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceSensorPortInfo TemperatureSensorPort1 {
            get {
                return this.TemperatureSensorPort1Field;
            }
            set {
                this.TemperatureSensorPort1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceSensorPortInfo TemperatureSensorPort2 {
            get {
                return this.TemperatureSensorPort2Field;
            }
            set {
                this.TemperatureSensorPort2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceSensorPortInfo TemperatureSensorPort3 {
            get {
                return this.TemperatureSensorPort3Field;
            }
            set {
                this.TemperatureSensorPort3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> VehicleBusReportedPowerTakeOffEntityKey {
            get {
                return this.VehicleBusReportedPowerTakeOffEntityKeyField;
            }
            set {
                this.VehicleBusReportedPowerTakeOffEntityKeyField = value;
            }
        }
        
        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes() {TitlePlural=ProjectResources.TelematicsDeviceInputOutputConfigurationEntityTitlePlural, TitleSingular=ProjectResources.TelematicsDeviceInputOutputConfigurationEntityTitleSingular, IconImageSmall=ProjectResources.TelematicsDeviceIconImageSmall, FunctionalGroup=Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Dispatching, HasPermissions=true, HasImportOptions=false, IsCacheable=true, HasRelatedEntityDisplaySettings=true, IsUndeleteSupported=false};
        
        public override string ToString() {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe((Fenrario.Apex.Client.Common.Core.Models.DomainEntity)this, false);
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputOutputConfigurationType ConfigurationType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputOutputConfigurationType result;
                System.Enum.TryParse(TelematicsDeviceInputOutputConfigurationType_ConfigurationType, out result);
                return result;
            }
            set {
                TelematicsDeviceInputOutputConfigurationType_ConfigurationType = value.ToString();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceInputPortInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class TelematicsDeviceInputPortInfo : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AccessoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceInputType_InputTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AccessoryEntityKey {
            get {
                return this.AccessoryEntityKeyField;
            }
            set {
                this.AccessoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceInputType_InputType {
            get {
                return this.TelematicsDeviceInputType_InputTypeField;
            }
            set {
                this.TelematicsDeviceInputType_InputTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputType InputType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputType result;
                System.Enum.TryParse(TelematicsDeviceInputType_InputType, out result);
                return result;
            }
            set {
                TelematicsDeviceInputType_InputType = value.ToString();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceOutputPortInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class TelematicsDeviceOutputPortInfo : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AccessoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceOutputType_OutputTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AccessoryEntityKey {
            get {
                return this.AccessoryEntityKeyField;
            }
            set {
                this.AccessoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceOutputType_OutputType {
            get {
                return this.TelematicsDeviceOutputType_OutputTypeField;
            }
            set {
                this.TelematicsDeviceOutputType_OutputTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputType OutputType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputType result;
                System.Enum.TryParse(TelematicsDeviceOutputType_OutputType, out result);
                return result;
            }
            set {
                TelematicsDeviceOutputType_OutputType = value.ToString();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceSensorPortInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class TelematicsDeviceSensorPortInfo : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AccessoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsDeviceSensorType_SensorTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AccessoryEntityKey {
            get {
                return this.AccessoryEntityKeyField;
            }
            set {
                this.AccessoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsDeviceSensorType_SensorType {
            get {
                return this.TelematicsDeviceSensorType_SensorTypeField;
            }
            set {
                this.TelematicsDeviceSensorType_SensorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceSensorType SensorType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceSensorType result;
                System.Enum.TryParse(TelematicsDeviceSensorType_SensorType, out result);
                return result;
            }
            set {
                TelematicsDeviceSensorType_SensorType = value.ToString();
            }
        }
    }
}
