using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileDevice", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class MobileDevice : BaseMobileDevice, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableHos3InMigrationModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableBelbemexNavigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableBelbemexNavigationPlusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableVerizonNavGEField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableVoiceNavigationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFixedDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBelbemexDeviceSyncedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelematicsDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileNetworkOperator_MobileNetworkOperatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobilePlatform_MobilePlatformField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BelbemexNavigationActivationCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRegionDescription
        {
            get
            {
                return this.CurrentRegionDescriptionField;
            }
            set
            {
                this.CurrentRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRegionIdentifier
        {
            get
            {
                return this.CurrentRegionIdentifierField;
            }
            set
            {
                this.CurrentRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableHos3InMigrationMode
        {
            get
            {
                return this.EnableHos3InMigrationModeField;
            }
            set
            {
                this.EnableHos3InMigrationModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBelbemexNavigation
        {
            get
            {
                return this.EnableBelbemexNavigationField;
            }
            set
            {
                this.EnableBelbemexNavigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBelbemexNavigationPlus
        {
            get
            {
                return this.EnableBelbemexNavigationPlusField;
            }
            set
            {
                this.EnableBelbemexNavigationPlusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableVerizonNavGE
        {
            get
            {
                return this.EnableVerizonNavGEField;
            }
            set
            {
                this.EnableVerizonNavGEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableVoiceNavigation
        {
            get
            {
                return this.EnableVoiceNavigationField;
            }
            set
            {
                this.EnableVoiceNavigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFixedDisplay
        {
            get
            {
                return this.IsFixedDisplayField;
            }
            set
            {
                this.IsFixedDisplayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBelbemexDeviceSynced
        {
            get
            {
                return this.IsBelbemexDeviceSyncedField;
            }
            set
            {
                this.IsBelbemexDeviceSyncedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelematicsDisplay
        {
            get
            {
                return this.IsTelematicsDisplayField;
            }
            set
            {
                this.IsTelematicsDisplayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileNetworkOperator_MobileNetworkOperator
        {
            get
            {
                return this.MobileNetworkOperator_MobileNetworkOperatorField;
            }
            set
            {
                this.MobileNetworkOperator_MobileNetworkOperatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobilePlatform_MobilePlatform
        {
            get
            {
                return this.MobilePlatform_MobilePlatformField;
            }
            set
            {
                this.MobilePlatform_MobilePlatformField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BelbemexNavigationActivationCode
        {
            get
            {
                return this.BelbemexNavigationActivationCodeField;
            }
            set
            {
                this.BelbemexNavigationActivationCodeField = value;
            }
        }
        
        ///<summary>
        ///Produce a string representation of the object
        ///</summary>
        ///<returns>String representation of the object.</returns>
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false);
        }

        public string LocalizedMobileNetworkOperator
        {
            get
            {
                return MobileNetworkOperatorExtensions.ToLocalizedString(this.MobileNetworkOperator);
            }
        }

        public string LocalizedMobilePlatform
        {
            get
            {
                return MobilePlatformExtensions.ToLocalizedString(this.MobilePlatform);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MobileNetworkOperator MobileNetworkOperator
        {
            get
            {
                MobileNetworkOperator @enum;
                Enum.TryParse(this.MobileNetworkOperator_MobileNetworkOperator, out @enum);
                return @enum;
            }
            set
            {
                this.MobileNetworkOperator_MobileNetworkOperator = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MobilePlatform MobilePlatform
        {
            get
            {
                MobilePlatform @enum;
                Enum.TryParse(this.MobilePlatform_MobilePlatform, out @enum);
                return @enum;
            }
            set
            {
                this.MobilePlatform_MobilePlatform = value.ToString();
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new MobileDeviceIdentifierValidationRule { AllowSpaces = false, AlphaNumeric = true, Required = true };
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule PhoneNumberValidator = new NumericIdentifierValidationRule { IsRequiredDynamic = true };

        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule { MaxLength = UserPermissions.HasCompliance ? 20 : 255 };

        private class MobileDeviceIdentifierValidationRule : Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule
        {
            public override string Expression
            {
                get
                {
                    if (UserPermissions.HasNavigation)
                        return string.Format("[0-9,A-Z]{{0,{0}}}", MaxLength);

                    return string.Format("[0-9, A-Z, +]{{0,{0}}}", MaxLength);
                }
            }
        }

        private class NumericIdentifierValidationRule : Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule
        {
            public override string Expression
            {
                get
                {
                    if (UserPermissions.HasCompliance)
                    {
                        MaxLength = 10;

                        return string.Format("[0-9]{{{0},{0}}}", MaxLength);
                    }

                    return string.Format("[0-9, +]{{0,{0}}}", MaxLength);
                }
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes 
        {
			TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MobileDeviceEntityTitlePlural,
			TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MobileDeviceEntityTitleSingular,
			IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MobileDeviceIconImageSmall,
			ImportIconImage = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MobileDeviceImportIconImage,
            FunctionalGroup = Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            IsUndeleteSupported = false,
            IsSmartSearchable = true
        };
    }
}
