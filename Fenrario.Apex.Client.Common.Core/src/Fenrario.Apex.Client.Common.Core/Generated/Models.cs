namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Facility", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Facility : AggregateRootEntity , Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FacilityEndpointInfo ExternalEndpointInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacilityType_FacilityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FacilityEndpointInfo InternalEndpointInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FacilityEndpointInfo ExternalEndpointInfo {
            get {
                return this.ExternalEndpointInfoField;
            }
            set {
                this.ExternalEndpointInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacilityType_FacilityType {
            get {
                return this.FacilityType_FacilityTypeField;
            }
            set {
                this.FacilityType_FacilityTypeField = value;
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
        public FacilityEndpointInfo InternalEndpointInfo {
            get {
                return this.InternalEndpointInfoField;
            }
            set {
                this.InternalEndpointInfoField = value;
            }
        }

        public string Description {
            get {
                return string.Format("{0} - {1}", this.Identifier, this.ExternalEndpointInfo);
            }
        }

        public override string ToString()
        {
            return Core.Tools.EntityDescriber.Describe(this, false);
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.FacilityType FacilityType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.FacilityType tempValue;
                System.Enum.TryParse(this.FacilityType_FacilityType, out tempValue);
                return tempValue;
            }
            set {
                this.FacilityType_FacilityType = value.ToString();
            }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = Core.Resources.ProjectResources.FacilityEntityTitlePlural,
            TitleSingular = Core.Resources.ProjectResources.FacilityEntityTitleSingular,
            IconImageSmall = Core.Resources.ProjectResources.AccountImportIconImage,
            HasImportOptions = false,
            HasPermissions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = false
        };

        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientApplicationVersion", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ClientApplicationVersion : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AccessPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientApplicationAndroidPackageNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientApplicationDisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ClientApplicationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CultureInstallationUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstallationFilenameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstallationHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InstallationPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstallationSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstallationUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MinimumApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessHost {
            get {
                return this.AccessHostField;
            }
            set {
                this.AccessHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AccessPort {
            get {
                return this.AccessPortField;
            }
            set {
                this.AccessPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessScheme {
            get {
                return this.AccessSchemeField;
            }
            set {
                this.AccessSchemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationVersion {
            get {
                return this.ApplicationVersionField;
            }
            set {
                this.ApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientApplicationAndroidPackageName {
            get {
                return this.ClientApplicationAndroidPackageNameField;
            }
            set {
                this.ClientApplicationAndroidPackageNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientApplicationDisplayName {
            get {
                return this.ClientApplicationDisplayNameField;
            }
            set {
                this.ClientApplicationDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ClientApplicationEntityKey {
            get {
                return this.ClientApplicationEntityKeyField;
            }
            set {
                this.ClientApplicationEntityKeyField = value;
            }
        }
        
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
        public string ClientApplicationName {
            get {
                return this.ClientApplicationNameField;
            }
            set {
                this.ClientApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CultureInstallationUrl {
            get {
                return this.CultureInstallationUrlField;
            }
            set {
                this.CultureInstallationUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallationFilename {
            get {
                return this.InstallationFilenameField;
            }
            set {
                this.InstallationFilenameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallationHost {
            get {
                return this.InstallationHostField;
            }
            set {
                this.InstallationHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InstallationPort {
            get {
                return this.InstallationPortField;
            }
            set {
                this.InstallationPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallationScheme {
            get {
                return this.InstallationSchemeField;
            }
            set {
                this.InstallationSchemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallationUrl {
            get {
                return this.InstallationUrlField;
            }
            set {
                this.InstallationUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MinimumApplicationVersion {
            get {
                return this.MinimumApplicationVersionField;
            }
            set {
                this.MinimumApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseDate {
            get {
                return this.ReleaseDateField;
            }
            set {
                this.ReleaseDateField = value;
            }
        }
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientSharedPreferenceBase", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ClientSharedPreference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteCardSharedPreference))]
    public class ClientSharedPreferenceBase : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] PrimaryEnterpriseViewEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] UserGroupEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ValueField;
        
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
        public string Grouping {
            get {
                return this.GroupingField;
            }
            set {
                this.GroupingField = value;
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
        public long[] PrimaryEnterpriseViewEntityKeys {
            get {
                return this.PrimaryEnterpriseViewEntityKeysField;
            }
            set {
                this.PrimaryEnterpriseViewEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] UserGroupEntityKeys {
            get {
                return this.UserGroupEntityKeysField;
            }
            set {
                this.UserGroupEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteCardSharedPreference", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RouteCardSharedPreference : ClientSharedPreferenceBase , Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = Core.Resources.ProjectResources.RouteCardSharedPreferenceTitlePlural,
            TitleSingular = Core.Resources.ProjectResources.RouteCardSharedPreferenceTitleSingular,
            IconImageSmall = Core.Resources.ProjectResources.RouteIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            HasImportPermission = false,
            HasDeletePermission = true,
            HasRelatedEntityDisplaySettings = false,
            IsUndeleteSupported = false
        };
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapVendor", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class MapVendor : AggregateRootEntity , Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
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

        public override string ToString()
        {
            return Core.Tools.EntityDescriber.Describe(this, false);
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = Core.Resources.ProjectResources.MapVendorEntityTitlePlural,
            TitleSingular = Core.Resources.ProjectResources.MapVendorEntityTitleSingular,
            IconImageSmall = Core.Resources.ProjectResources.AccountImportIconImage,
            HasImportOptions = false,
            HasPermissions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = false
        };
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    using System.Linq;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PurchasableFeatureSet", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PurchasableFeatureSet : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfPurchasableFeaturesEx_PurchasableFeaturesField;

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
        public string[] ListOfPurchasableFeaturesEx_PurchasableFeatures {
            get {
                return this.ListOfPurchasableFeaturesEx_PurchasableFeaturesField;
            }
            set {
                this.ListOfPurchasableFeaturesEx_PurchasableFeaturesField = value;
            }
        }

        public override string ToString()
        {
            return string.Format(Core.Resources.ProjectResources.StandardDescribableEntityDisplayFormat
                , this.Identifier,
                Core.Resources.ProjectResources.StandardDescribableSeparatorString,
                this.Description);
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchasableFeaturesEx[] PurchasableFeatures {
            get {
                PurchasableFeaturesEx temp;
                return ListOfPurchasableFeaturesEx_PurchasableFeatures?.Select(a =>
                {
                    Enum.TryParse(a, out temp);
                    return temp;
                }).ToArray();
            }
            set
            {
                if (value == null)
                {
                    ListOfPurchasableFeaturesEx_PurchasableFeatures = null;
                    return;
                }
                
                ListOfPurchasableFeaturesEx_PurchasableFeatures = value.Select(a => a.ToString()).ToArray();
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();

        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule() { Required = true };

        public static Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule PurchasableFeaturesValidator = new Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule();
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Notification", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveAlertNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ContactlessSignatureCapturedNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CriticalEventNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CorrespondenceSentNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEventNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.SendOrdersNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.IgnitionStateChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.MilesAheadTaskNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteTenderNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.InternalMilesAheadNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteDepartedNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteLoadedNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WorkerLoginStateNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StopDeliveryDetailsUpdateNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteStatusChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RoutePhaseChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteStateChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StopStateChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StopSequenceNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TextMessageNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceDoorLockNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RequestDeviceToCheckInNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceIgnitionKillSwitchNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceOutputChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceParameterChangeNotification))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceRequestRebootNotification))]
    public class Notification : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EventTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotificationType_NotificationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RecipientEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TelematicsDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EventTime {
            get {
                return this.EventTimeField;
            }
            set {
                this.EventTimeField = value;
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
        public string NotificationType_NotificationType {
            get {
                return this.NotificationType_NotificationTypeField;
            }
            set {
                this.NotificationType_NotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RecipientEntityKey {
            get {
                return this.RecipientEntityKeyField;
            }
            set {
                this.RecipientEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.NotificationType NotificationType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.NotificationType tempValue;
                System.Enum.TryParse(this.NotificationType_NotificationType, out tempValue);
                return tempValue;
            }
            set {
                this.NotificationType_NotificationType = value.ToString();
            }
        }
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ActiveAlertNotification : Notification {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebAppLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WorkerNotificationPkeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebAppLink {
            get {
                return this.WebAppLinkField;
            }
            set {
                this.WebAppLinkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long WorkerNotificationPkey {
            get {
                return this.WorkerNotificationPkeyField;
            }
            set {
                this.WorkerNotificationPkeyField = value;
            }
        }
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContactlessSignatureCapturedNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ContactlessSignatureCapturedNotification : Notification {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConsigneeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Consignee {
            get {
                return this.ConsigneeField;
            }
            set {
                this.ConsigneeField = value;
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
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CriticalEventNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CriticalEventNotification : Notification {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CriticalEventEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CriticalEventIncidentType_IncidentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> EngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LiquidVolume FuelLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnitionState_IgnitionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance OdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> VoltageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CriticalEventEntityKey {
            get {
                return this.CriticalEventEntityKeyField;
            }
            set {
                this.CriticalEventEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CriticalEventIncidentType_IncidentType {
            get {
                return this.CriticalEventIncidentType_IncidentTypeField;
            }
            set {
                this.CriticalEventIncidentType_IncidentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EngineRunTime {
            get {
                return this.EngineRunTimeField;
            }
            set {
                this.EngineRunTimeField = value;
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
        public Fenrario.Apex.Client.Common.Core.Models.LiquidVolume FuelLevel {
            get {
                return this.FuelLevelField;
            }
            set {
                this.FuelLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionState_IgnitionStatus {
            get {
                return this.IgnitionState_IgnitionStatusField;
            }
            set {
                this.IgnitionState_IgnitionStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance Odometer {
            get {
                return this.OdometerField;
            }
            set {
                this.OdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PositionText {
            get {
                return this.PositionTextField;
            }
            set {
                this.PositionTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportLink {
            get {
                return this.ReportLinkField;
            }
            set {
                this.ReportLinkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Voltage {
            get {
                return this.VoltageField;
            }
            set {
                this.VoltageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CriticalEventIncidentType IncidentType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.CriticalEventIncidentType tempValue;
                System.Enum.TryParse(this.CriticalEventIncidentType_IncidentType, out tempValue);
                return tempValue;
            }
            set {
                this.CriticalEventIncidentType_IncidentType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.IgnitionState IgnitionStatus {
            get {
                Fenrario.Apex.Client.Common.Core.Models.IgnitionState tempValue;
                System.Enum.TryParse(this.IgnitionState_IgnitionStatus, out tempValue);
                return tempValue;
            }
            set {
                this.IgnitionState_IgnitionStatus = value.ToString();
            }
        }
    }
}


namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CorrespondenceSentNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CorrespondenceSentNotification : Notification {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CorrespondenceEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CorrespondenceEntityKey {
            get {
                return this.CorrespondenceEntityKeyField;
            }
            set {
                this.CorrespondenceEntityKeyField = value;
            }
        }
    }
}
