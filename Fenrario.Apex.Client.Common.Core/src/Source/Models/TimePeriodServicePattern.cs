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
    [DataContract(Name = "TimePeriodServicePattern", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class TimePeriodServicePattern: ServicePattern, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.TimePeriodServicePatternEntityTitlePlural,
            TitleSingular = ProjectResources.TimePeriodServicePatternEntityTitleSingular,
            IconImageSmall = ProjectResources.ServicePatternIconImage,
            ImportIconImage = ProjectResources.TimeWindowTypeImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            HasImportPermission = false,
        };

        [OptionalField]
        private int NumberOfTimeUnitsInPatternField;

        [OptionalField]
        private int NumberOfVisitsField;

        [OptionalField]
        private string TimeUnit_TimeUnitTypeField;

        /// <summary>
        /// Construct a Time Period style service pattern from a service pattern entity
        /// </summary>
        /// <param name="servicePattern">the base service pattern to construct from.</param>
        public TimePeriodServicePattern(ServicePattern servicePattern)
        {
            this.Action = servicePattern.Action;
            this.BusinessUnitEntityKey = servicePattern.BusinessUnitEntityKey;
            this.CreatedBy = servicePattern.CreatedBy;
            this.CreatedTime = servicePattern.CreatedTime;
            this.CustomProperties = servicePattern.CustomProperties;
            this.CustomRelatedEntities = servicePattern.CustomRelatedEntities;
            this.Description = servicePattern.Description;
            this.EntityKey = servicePattern.EntityKey;
            this.Identifier = servicePattern.Identifier;
            this.IsDeleted = servicePattern.IsDeleted;
            this.ModifiedBy = servicePattern.ModifiedBy;
            this.ModifiedTime = servicePattern.ModifiedTime;
            this.NumberOfTimeUnitsInPattern = servicePattern.NumberOfTimeUnitsInPatternProperty;
            this.PercentQuantitiesPerVisit = servicePattern.PercentQuantitiesPerVisit;
            this.Version = servicePattern.Version;
            this.TimeUnitType = TimeUnit.Day;
            this.NumberOfVisits = 1;
        }

        [DataMember]
        public int NumberOfTimeUnitsInPattern
        {
            get => this.NumberOfTimeUnitsInPatternField;

            set => this.NumberOfTimeUnitsInPatternField = value;
        }

        [DataMember]
        public int NumberOfVisits
        {
            get => this.NumberOfVisitsField;

            set => this.NumberOfVisitsField = value;
        }

        [DataMember]
        public string TimeUnit_TimeUnitType
        {
            get => this.TimeUnit_TimeUnitTypeField;

            set => this.TimeUnit_TimeUnitTypeField = value;
        }

        [DataMember]
        public TimeUnit TimeUnitType
        {
            get
            {
                TimeUnit parsedValue;

                Enum.TryParse(this.TimeUnit_TimeUnitType, out parsedValue);
                return parsedValue;
            }
            set => this.TimeUnit_TimeUnitType = value.ToString();
        }

        /// <summary>
        /// Retrieve which days of the week the pattern/week combination should be active on
        /// </summary>
        /// <param name="week">the pattern week(0 to NumberOfWeeksInPattern - 1)</param>
        /// /// <param name="dayOffset">the day offset</param>
        /// <returns>flags indicating which days this pattern/week combination is active on.</returns>
        public DayOfWeekFlags GetDayOfWeekFlags(int week = 0, int dayOffset = 0)
        {
            DayOfWeekFlags flags = DayOfWeekFlags.None;
            if (this.TimeUnitType == TimeUnit.Day)
            {
                for (int i = (((dayOffset - (7 * week)) % this.NumberOfTimeUnitsInPattern) + this.NumberOfTimeUnitsInPattern) % this.NumberOfTimeUnitsInPattern; i < 7; i += this.NumberOfTimeUnitsInPattern)
                {
                    switch (i)
                    {
                    case 0:
                        flags |= DayOfWeekFlags.Monday;
                        break;
                    case 1:
                        flags |= DayOfWeekFlags.Tuesday;
                        break;
                    case 2:
                        flags |= DayOfWeekFlags.Wednesday;
                        break;
                    case 3:
                        flags |= DayOfWeekFlags.Thursday;
                        break;
                    case 4:
                        flags |= DayOfWeekFlags.Friday;
                        break;
                    case 5:
                        flags |= DayOfWeekFlags.Saturday;
                        break;
                    case 6:
                        flags |= DayOfWeekFlags.Sunday;
                        break;
                    }
                }
            }
            else
            {
                throw new NotSupportedException();
            }

            return flags;
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
    }
}
