using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "EquipmentProfile", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class EquipmentProfile : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
	{
		[OptionalField]
		private string DescriptionField;
		[OptionalField]
		private bool EnableMobileSpeedingAlertsField;
		[OptionalField]
		private bool EnablePowerTakeOffField;
		[OptionalField]
		private TimeSpan ExcessiveOverSpeedMinimumDurationField;
		[OptionalField]
		private Speed ExcessiveOverSpeedThresholdField;
		[OptionalField]
		private string IdentifierField;
		[OptionalField]
		private bool IsDeletedField;
		[OptionalField]
		private TimeSpan MaxCooldownTimeField;
		[OptionalField]
		private TimeSpan MaxWarmupTimeField;
		[OptionalField]
		private TimeSpan MinCooldownTimeField;
		[OptionalField]
		private TimeSpan MinWarmupTimeField;
		[OptionalField]
		private int MobileSpeedingAlertMaxRepeatsField;
		[OptionalField]
		private TimeSpan MobileSpeedingAlertRepeatIntervalField;
		[OptionalField]
		private TimeSpan OverSpeedMinimumDurationField;
		[OptionalField]
		private Speed OverSpeedThresholdField;

		public override bool ShouldDefaultToVisibleInAllRegions()
		{
			return true;
		}

		public override string ToString()
		{
			return EntityDescriber.Describe(this);
		}

		[DataMember]
		public string Description
		{
			get { return DescriptionField; }
			set { DescriptionField = value; }
		}

		[DataMember]
		public bool EnableMobileSpeedingAlerts
		{
			get { return EnableMobileSpeedingAlertsField; }
			set { EnableMobileSpeedingAlertsField = value; }
		}

		[DataMember]
		public bool EnablePowerTakeOff
		{
			get { return EnablePowerTakeOffField; }
			set { EnablePowerTakeOffField = value; }
		}

		[DataMember]
		public TimeSpan ExcessiveOverSpeedMinimumDuration
		{
			get { return ExcessiveOverSpeedMinimumDurationField; }
			set { ExcessiveOverSpeedMinimumDurationField = value; }
		}

		[DataMember]
		public Speed ExcessiveOverSpeedThreshold
		{
			get { return ExcessiveOverSpeedThresholdField; }
			set { ExcessiveOverSpeedThresholdField = value; }
		}

		[DataMember]
		public string Identifier
		{
			get { return IdentifierField; }
			set { IdentifierField = value; }
		}

		[DataMember]
		public bool IsDeleted
		{
			get { return IsDeletedField; }
			set { IsDeletedField = value; }
		}

		[DataMember]
		public TimeSpan MaxCooldownTime
		{
			get { return MaxCooldownTimeField; }
			set { MaxCooldownTimeField = value; }
		}

		[DataMember]
		public TimeSpan MaxWarmupTime
		{
			get { return MaxWarmupTimeField; }
			set { MaxWarmupTimeField = value; }
		}

		[DataMember]
		public TimeSpan MinCooldownTime
		{
			get { return MinCooldownTimeField; }
			set { MinCooldownTimeField = value; }
		}

		[DataMember]
		public TimeSpan MinWarmupTime
		{
			get { return MinWarmupTimeField; }
			set { MinWarmupTimeField = value; }
		}

		[DataMember]
		public int MobileSpeedingAlertMaxRepeats
		{
			get { return MobileSpeedingAlertMaxRepeatsField; }
			set { MobileSpeedingAlertMaxRepeatsField = value; }
		}

		[DataMember]
		public TimeSpan MobileSpeedingAlertRepeatInterval
		{
			get { return MobileSpeedingAlertRepeatIntervalField; }
			set { MobileSpeedingAlertRepeatIntervalField = value; }
		}

		[DataMember]
		public TimeSpan OverSpeedMinimumDuration
		{
			get { return OverSpeedMinimumDurationField; }
			set { OverSpeedMinimumDurationField = value; }
		}

		[DataMember]
		public Speed OverSpeedThreshold
		{
			get { return OverSpeedThresholdField; }
			set { OverSpeedThresholdField = value; }
		}

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static DoubleValidationRule OverSpeedThresholdValidator = new DoubleValidationRule
        {
            ValidatedProperty = ProjectResources.OverSpeedThresholdTitle,
            Precision = 1,
            MaxValue = 499.9,
            MinValue = 0
        };

        public static DoubleValidationRule ExcessiveOverSpeedThresholdValidator = new DoubleValidationRule
        {
            ValidatedProperty = ProjectResources.ExcessiveOverSpeedThresholdTitle,
            Precision = 1,
            MaxValue = 499.9,
            MinValue = 0
        };

        public static IntegerValidationRule MobileSpeedingAlertMaxRepeatsValidator = new IntegerValidationRule
        {
            ValidatedProperty = ProjectResources.MobileSpeedingAlertMaxRepeatsTitle,
            MinValue = 0,
            MaxValue = 100
        };

        public static MinuteSecondStringValidationRule MobileSpeedingAlertRepeatIntervalValidator = new MinuteSecondStringValidationRule
        {
            ValidatedProperty = ProjectResources.InvalidMobileSpeedingAlertRepeatInterval
        };

        public static MinuteSecondStringValidationRule OverSpeedMinimumDurationValidator = new MinuteSecondStringValidationRule
        {
            ValidatedProperty = ProjectResources.OverSpeedMinimumDurationTitle
        };

        public static MinuteSecondStringValidationRule ExcessiveOverSpeedMinimumDurationValidator = new MinuteSecondStringValidationRule
        {
            ValidatedProperty = ProjectResources.ExcessiveOverSpeedMinimumDurationTitle
        };

        public static HourMinuteStringValidationRule MinWarmupTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.MinWarmupTimeTitle
        };

        public static HourMinuteStringValidationRule MaxWarmupTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.MaxWarmupTimeTitle
        };

        public static HourMinuteStringValidationRule MinCooldownTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.MinCooldownTimeTitle
        };

        public static HourMinuteStringValidationRule MaxCooldownTimeValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.MaxCooldownTimeTitle
        };

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.EquipmentProfileEntityTitlePlural,
            TitleSingular = ProjectResources.EquipmentProfileEntityTitleSingular,
            IconImageSmall = ProjectResources.EquipmentProfileIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            ImportIconImage = ProjectResources.EquipmentProfileImportIconImage,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = true
        };
    }
}
