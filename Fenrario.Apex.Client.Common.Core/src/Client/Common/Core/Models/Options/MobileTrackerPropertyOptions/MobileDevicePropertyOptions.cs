using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "MobileDevicePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class MobileDevicePropertyOptions : BaseMobileDevicePropertyOptions
	{
		[OptionalField]
		private bool CurrentRegionDescriptionField;
		[OptionalField]
		private bool CurrentRegionIdentifierField;
		[OptionalField]
		private bool EnableHos3InMigrationModeField;
		[OptionalField]
		private bool EnableBelbemexNavigationField;
		[OptionalField]
		private bool EnableBelbemexNavigationPlusField;
		[OptionalField]
		private bool EnableVerizonNavGEField;
		[OptionalField]
		private bool EnableVoiceNavigationField;
		[OptionalField]
		private bool IsFixedDisplayField;
		[OptionalField]
		private bool IsBelbemexDeviceSyncedField;
		[OptionalField]
		private bool IsTelematicsDisplayField;
		[OptionalField]
		private bool MobileNetworkOperator_MobileNetworkOperatorField;
		[OptionalField]
		private bool MobilePlatform_MobilePlatformField;
		[OptionalField]
		private bool BelbemexNavigationActivationCodeField;

		[DataMember]
		public bool CurrentRegionDescription
        {
            get
            {
                return CurrentRegionDescriptionField;
            }
            set
            {
                CurrentRegionDescriptionField = value;
            }
        }

		[DataMember]
		public bool CurrentRegionIdentifier
        {
            get
            {
                return CurrentRegionIdentifierField;
            }
            set
            {
                CurrentRegionIdentifierField = value;
            }
        }

		[DataMember]
		public bool EnableHos3InMigrationMode
        {
            get
            {
                return EnableHos3InMigrationModeField;
            }
            set
            {
                EnableHos3InMigrationModeField = value;
            }
        }

		[DataMember]
		public bool EnableBelbemexNavigation
        {
            get
            {
                return EnableBelbemexNavigationField;
            }
            set
            {
                EnableBelbemexNavigationField = value;
            }
        }

		[DataMember]
		public bool EnableBelbemexNavigationPlus
        {
            get
            {
                return EnableBelbemexNavigationPlusField;
            }
            set
            {
                EnableBelbemexNavigationPlusField = value;
            }
        }

		[DataMember]
		public bool EnableVerizonNavGE
        {
            get
            {
                return EnableVerizonNavGEField;
            }
            set
            {
                EnableVerizonNavGEField = value;
            }
        }

		[DataMember]
		public bool EnableVoiceNavigation
        {
            get
            {
                return EnableVoiceNavigationField;
            }
            set
            {
                EnableVoiceNavigationField = value;
            }
        }

		[DataMember]
		public bool IsFixedDisplay
        {
            get
            {
                return IsFixedDisplayField;
            }
            set
            {
                IsFixedDisplayField = value;
            }
        }

		[DataMember]
		public bool IsBelbemexDeviceSynced
        {
            get
            {
                return IsBelbemexDeviceSyncedField;
            }
            set
            {
                IsBelbemexDeviceSyncedField = value;
            }
        }

		[DataMember]
		public bool IsTelematicsDisplay
        {
            get
            {
                return IsTelematicsDisplayField;
            }
            set
            {
                IsTelematicsDisplayField = value;
            }
        }

		[DataMember]
		public bool MobileNetworkOperator_MobileNetworkOperator
        {
            get
            {
                return MobileNetworkOperator_MobileNetworkOperatorField;
            }
            set
            {
                MobileNetworkOperator_MobileNetworkOperatorField = value;
            }
        }

		[DataMember]
		public bool MobilePlatform_MobilePlatform
        {
            get
            {
                return MobilePlatform_MobilePlatformField;
            }
            set
            {
                MobilePlatform_MobilePlatformField = value;
            }
        }

		[DataMember]
		public bool BelbemexNavigationActivationCode
        {
            get
            {
                return BelbemexNavigationActivationCodeField;
            }
            set
            {
                BelbemexNavigationActivationCodeField = value;
            }
        }

		[DataMember]
		public bool MobileNetworkOperator
        {
            get
            {
                return MobileNetworkOperator_MobileNetworkOperator;
            }
            set
            {
                MobileNetworkOperator_MobileNetworkOperator = value;
            }
        }

		[DataMember]
		public bool MobilePlatform
        {
            get
            {
                return MobilePlatform_MobilePlatform;
            }
            set
            {
                MobilePlatform_MobilePlatform = value;
            }
        }
	}
}
