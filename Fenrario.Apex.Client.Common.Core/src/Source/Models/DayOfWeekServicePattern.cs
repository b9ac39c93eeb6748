using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DayOfWeekServicePattern", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class DayOfWeekServicePattern: ServicePattern, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.DayOfWeekServicePatternEntityTitlePlural,
            TitleSingular = ProjectResources.DayOfWeekServicePatternEntityTitleSingular,
            IconImageSmall = ProjectResources.ServicePatternIconImage,
            ImportIconImage = ProjectResources.TimeWindowTypeImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            HasImportPermission = false,
        };

        [OptionalField]
        private string DayOfWeekFlags_DaysOfWeekField;

        [OptionalField]
        private int NumberOfWeeksInPatternField;

        /// <summary>
        /// Construct a DayOfWeek style service pattern from a service pattern entity
        /// </summary>
        /// <param name="servicePattern">the base service pattern to construct from.</param>
        public DayOfWeekServicePattern(ServicePattern servicePattern)
        {
            this.Action = servicePattern.Action;
            this.BusinessUnitEntityKey = servicePattern.BusinessUnitEntityKey;
            this.CreatedBy = servicePattern.CreatedBy;
            this.CreatedTime = servicePattern.CreatedTime;
            this.CustomProperties = servicePattern.CustomProperties;
            this.CustomRelatedEntities = servicePattern.CustomRelatedEntities;
            this.DaysOfWeek = servicePattern.DaysOfWeekProperty;
            this.Description = servicePattern.Description;
            this.EntityKey = servicePattern.EntityKey;
            this.Identifier = servicePattern.Identifier;
            this.IsDeleted = servicePattern.IsDeleted;
            this.ModifiedBy = servicePattern.ModifiedBy;
            this.ModifiedTime = servicePattern.ModifiedTime;
            this.NumberOfWeeksInPattern = servicePattern.NumberOfWeeksInPatternProperty;
            this.PercentQuantitiesPerVisit = servicePattern.PercentQuantitiesPerVisit;
            this.Version = servicePattern.Version;
        }

        [DataMember]
        public string DayOfWeekFlags_DaysOfWeek
        {
            get => this.DayOfWeekFlags_DaysOfWeekField;

            set => this.DayOfWeekFlags_DaysOfWeekField = value;
        }

        [DataMember]
        public int NumberOfWeeksInPattern
        {
            get => this.NumberOfWeeksInPatternField;

            set => this.NumberOfWeeksInPatternField = value;
        }

        [DataMember]
        public DayOfWeekFlags DaysOfWeek
        {
            get
            {
                DayOfWeekFlags parsedValue;

                Enum.TryParse(this.DayOfWeekFlags_DaysOfWeek, out parsedValue);
                return parsedValue;
            }
            set => this.DayOfWeekFlags_DaysOfWeek = value.ToString();
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
    }
}
