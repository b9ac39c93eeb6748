namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Interfaces;
    using Resources;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportRecurringOrderInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportRecurringOrderInfo : ImportOrderBaseInfo, IEntityTypeAttributesAware 
    {
        #region Static

        /// <inheritdoc />
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.RecurringOrderEntityTitlePlural,
            TitleSingular = ProjectResources.RecurringOrderEntityTitleSingular,
            IconImageSmall = ProjectResources.RecurringOrderIconImage,
            ImportIconImage = ProjectResources.RecurringOrderImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            HasPermissions = false,
            HasImportOptions = true,
            IsCacheable = false
        };

        #endregion

        #region Fields

        [OptionalField]
        private int AnchorDaysRangeField;

        [OptionalField]
        private int AnchorWeeksRangeField;

        [OptionalField]
        private string DayOfWeekFlags_PreviousDaysField;

        [OptionalField]
        private bool IsConsideredForAssignDaysField;

        [OptionalField]
        private int NumberOfDaysToShiftField;

        [OptionalField]
        private string PreviousDeliveryWeeksField;

        [OptionalField]
        private string PreviousOriginIdField;

        [OptionalField]
        private string PreviousTerritoryIdsField;

        [OptionalField]
        private int PreviousWeekField;

        [OptionalField]
        private long? ServicePatternSetEntityKeyField;

        [OptionalField]
        private long? SessionEntityKeyField;

        [OptionalField]
        private bool ShouldUseAnchorDaysField;

        [OptionalField]
        private bool ShouldUseAnchorWeeksField;

        #endregion

        #region Properties

        [DataMember]
        public int AnchorDaysRange
        {
            get { return AnchorDaysRangeField; }
            set { AnchorDaysRangeField = value; }
        }

        [DataMember]
        public int AnchorWeeksRange
        {
            get { return AnchorWeeksRangeField; }
            set { AnchorWeeksRangeField = value; }
        }

        [DataMember]
        public string DayOfWeekFlags_PreviousDays
        {
            get { return DayOfWeekFlags_PreviousDaysField; }
            set { DayOfWeekFlags_PreviousDaysField = value; }
        }

        [DataMember]
        public bool IsConsideredForAssignDays
        {
            get { return IsConsideredForAssignDaysField; }
            set { IsConsideredForAssignDaysField = value; }
        }

        [DataMember]
        public int NumberOfDaysToShift
        {
            get { return NumberOfDaysToShiftField; }
            set { NumberOfDaysToShiftField = value; }
        }

        [DataMember]
        public string PreviousDeliveryWeeks
        {
            get { return PreviousDeliveryWeeksField; }
            set { PreviousDeliveryWeeksField = value; }
        }

        [DataMember]
        public string PreviousOriginId
        {
            get { return PreviousOriginIdField; }
            set { PreviousOriginIdField = value; }
        }

        [DataMember]
        public string PreviousTerritoryIds
        {
            get { return PreviousTerritoryIdsField; }
            set { PreviousTerritoryIdsField = value; }
        }

        [DataMember]
        public int PreviousWeek
        {
            get { return PreviousWeekField; }
            set { PreviousWeekField = value; }
        }

        [DataMember]
        public long? ServicePatternSetEntityKey
        {
            get { return ServicePatternSetEntityKeyField; }
            set { ServicePatternSetEntityKeyField = value; }
        }

        [DataMember]
        public long? SessionEntityKey
        {
            get { return SessionEntityKeyField; }
            set { SessionEntityKeyField = value; }
        }

        [DataMember]
        public bool ShouldUseAnchorDays
        {
            get { return ShouldUseAnchorDaysField; }
            set { ShouldUseAnchorDaysField = value; }
        }

        [DataMember]
        public bool ShouldUseAnchorWeeks
        {
            get { return ShouldUseAnchorWeeksField; }
            set { ShouldUseAnchorWeeksField = value; }
        }

        #endregion

        #region Calculated Properties

        /// <summary>
        /// gets or sets the day of week flags
        /// </summary>
        [DataMember]
        public DayOfWeekFlags PreviousDays
        {
            get
            {
                Enum.TryParse(DayOfWeekFlags_PreviousDays, out DayOfWeekFlags value);
                return value;
            }
            set
            {
                DayOfWeekFlags_PreviousDays = value.ToString();
            }
        }

        #endregion
    }
}
