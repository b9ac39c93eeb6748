using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServicePattern", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    [KnownType(typeof(DayOfWeekServicePattern))]
    [KnownType(typeof(TimePeriodServicePattern))]
    public class ServicePattern: BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ServicePatternEntityTitlePlural,
            TitleSingular = ProjectResources.ServicePatternEntityTitleSingular,
            IconImageSmall = ProjectResources.ServicePatternIconImage,
            ImportIconImage = ProjectResources.TimeWindowTypeImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            HasImportPermission = false,
            HasRelatedEntityDisplaySettings = false,
        };

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private int[] PercentQuantitiesPerVisitField;

        [OptionalField]
        private string ServicePatternType_PatternTypeField;

        public ServicePattern() : base()
        {
        }

        /// <summary>Validator for <see cref="Identifier"/>.</summary>
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        /// <summary>Validator for <see cref="Description"/>.</summary>
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        /// <summary>Validator for day of week percents</summary>
        public static PercentValidationRule DayOfWeekPercentValidator = new PercentValidationRule
        {
            ValidatedProperty = ProjectResources.DayOfWeekPercentTitle,
            MinValue = 0,
            MaxValue = 100
        };

        /// <summary>Validator to ensure valid days of weeks are selected.</summary>
        public static DaysOfWeekValidationRule DaysOfWeekValidator = new DaysOfWeekValidationRule
        {
            Required = true
        };

        /// <summary>Validator to ensure valid cycle weeks count is provided.</summary>
        public static IntegerValidationRule NumberOfWeeksInPatternValidator = new IntegerValidationRule
        {
            ValidatedProperty = ProjectResources.NumberOfWeeksInPatternTitle,
            MinValue = 1,
            MaxValue = StrategicRoutingSession.CycleWeeksMaximum
        };

        /// <summary>Validator to ensure valid time units count is provided.</summary>
        public static IntegerValidationRule NumberOfTimeUnitsInPatternValidator = new IntegerValidationRule
        {
            ValidatedProperty = ProjectResources.NumberOfTimeUnitsInPatternTitle,
            MinValue = 1,
            MaxValue = 999
        };

        /// <summary>
        /// Localized PatternType
        /// </summary>
        public string LocalizedPatternType => ServicePatternTypeExtensions.ToLocalizedString(PatternType);

        /// <summary>
        /// Valid days of the week for this pattern.
        /// </summary>
        public DayOfWeekFlags DaysOfWeekProperty { get; set; }

        /// <summary>
        /// The number of distinct weeks (and thereby distinct patterns) required to complete the servicing.
        /// </summary>
        public int NumberOfWeeksInPatternProperty { get; set; }

        /// <summary>
        /// The number of distinct time units (and thereby distinct patterns) required to complete the
        ///  servicing.
        /// </summary>
        public int NumberOfTimeUnitsInPatternProperty { get; set; }

        /// <summary>Dynamic property for 'PercentQuantitiesPerVisit' displaying comma-separated percents as text</summary>
        public string PercentQuantitiesPerVisitString
        {
            get
            {
                if (this.PercentQuantitiesPerVisit != null)
                {
                    return string.Join(", ", this.PercentQuantitiesPerVisit);
                }

                return 100.ToString();
            }
        }

        [DataMember]
        public string Description
        {
            get => this.DescriptionField;

            set => this.DescriptionField = value;
        }

        [DataMember]
        public string Identifier
        {
            get => this.IdentifierField;

            set => this.IdentifierField = value;
        }

        [DataMember]
        public bool IsDeleted
        {
            get => this.IsDeletedField;

            set => this.IsDeletedField = value;
        }

        [DataMember]
        public int[] PercentQuantitiesPerVisit
        {
            get => this.PercentQuantitiesPerVisitField;

            set => this.PercentQuantitiesPerVisitField = value;
        }

        [DataMember]
        public string ServicePatternType_PatternType
        {
            get => this.ServicePatternType_PatternTypeField;

            set => this.ServicePatternType_PatternTypeField = value;
        }

        [DataMember]
        public ServicePatternType PatternType
        {
            get
            {
                ServicePatternType parsedValue;

                Enum.TryParse(this.ServicePatternType_PatternType, out parsedValue);
                return parsedValue;
            }
            set => this.ServicePatternType_PatternType = value.ToString();
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
    }
}
