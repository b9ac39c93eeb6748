namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Interfaces;
    using Resources;
    using System.Runtime.Serialization;
    using Tools;
    using Validation;

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RoutingSession", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof (DailyRoutingSession)), KnownType(typeof (StrategicRoutingSession))]
    public class RoutingSession : RegionBasedAggregateRootEntity, IStandardDescribableEntity
    {
        [OptionalField]
        private string DayOfWeekFlags_BusinessWeekField;

        [OptionalField]
        private long? DepotEntityKeyField;

        [OptionalField]
        private DepotEquipment[] DepotEquipmentField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private bool DoNotPurgeField;

        [OptionalField]
        private bool HasBusinessWeekOverrideField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private string MinRollbackDateField;

        [OptionalField]
        private int NumberOfTimeUnitsField;

        [OptionalField]
        private long? ParentEntityKeyField;

        [OptionalField]
        private string SessionMode_ModeField;

        [OptionalField]
        private string StartDateField;

        [OptionalField]
        private string TimeUnit_TimeUnitTypeField;

        [OptionalField]
        private bool UseEquipmentOrderingField;

        [OptionalField]
        private bool UseSessionResourceField;

        public static EntityTypeAttributes BaseEntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.StrategicRoutingSessionEntityTitlePlural,
            TitleSingular = ProjectResources.StrategicRoutingSessionEntityTitleSingular,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            IconImageSmall = ProjectResources.SessionsIconImageSmall,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
            HasDeletePermission = false,
            HasImportPermission = false,
            HasRelatedEntityDisplaySettings = false
        };

        public static RequiredValidationRule DepotValidator = new RequiredValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.DepotTitle
        };

        public static DaysOfWeekValidationRule BusinessWeekValidator = new DaysOfWeekValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.BusinessWeekTitle
        };

        [DataMember]
        public string DayOfWeekFlags_BusinessWeek
        {
            get => this.DayOfWeekFlags_BusinessWeekField;
            set => this.DayOfWeekFlags_BusinessWeekField = value;
        }

        [DataMember]
        public long? DepotEntityKey
        {
            get => this.DepotEntityKeyField;
            set => this.DepotEntityKeyField = value;
        }

        [DataMember]
        public DepotEquipment[] DepotEquipment
        {
            get => this.DepotEquipmentField;
            set => this.DepotEquipmentField = value;
        }

        [DataMember]
        public string Description
        {
            get => this.DescriptionField;
            set => this.DescriptionField = value;
        }

        [DataMember]
        public bool DoNotPurge
        {
            get => this.DoNotPurgeField;
            set => this.DoNotPurgeField = value;
        }

        [DataMember]
        public bool HasBusinessWeekOverride
        {
            get => this.HasBusinessWeekOverrideField;
            set => this.HasBusinessWeekOverrideField = value;
        }

        [DataMember]
        public bool IsDeleted
        {
            get => this.IsDeletedField;
            set => this.IsDeletedField = value;
        }

        [DataMember]
        public string MinRollbackDate
        {
            get => this.MinRollbackDateField;
            set => this.MinRollbackDateField = value;
        }

        [DataMember]
        public int NumberOfTimeUnits
        {
            get => this.NumberOfTimeUnitsField;
            set => this.NumberOfTimeUnitsField = value;
        }

        [DataMember]
        public long? ParentEntityKey
        {
            get => this.ParentEntityKeyField;
            set => this.ParentEntityKeyField = value;
        }

        [DataMember]
        public string SessionMode_Mode
        {
            get => this.SessionMode_ModeField;
            set => this.SessionMode_ModeField = value;
        }

        [DataMember]
        public string StartDate
        {
            get => this.StartDateField;
            set => this.StartDateField = value;
        }

        [DataMember]
        public string TimeUnit_TimeUnitType
        {
            get => this.TimeUnit_TimeUnitTypeField;
            set => this.TimeUnit_TimeUnitTypeField = value;
        }

        [DataMember]
        public bool UseEquipmentOrdering
        {
            get => this.UseEquipmentOrderingField;
            set => this.UseEquipmentOrderingField = value;
        }

        [DataMember]
        public bool UseSessionResource
        {
            get => this.UseSessionResourceField;
            set => this.UseSessionResourceField = value;
        }

        public virtual string Identifier
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public DateTime SessionDateValue
        {
            get
            {
                DateTime.TryParse(StartDate, out var sessionDateValue);
                return sessionDateValue;
            }
            set { StartDate = value.Date.ToServerFormat(); }
        }


        public DateTime SessionEndDateValue
        {
            get
            {
                if (TimeUnitType == TimeUnit.Day)
                {
                    return SessionDateValue.AddDays(NumberOfTimeUnits - 1);
                }

                if (TimeUnitType == TimeUnit.Week)
                {
                    return SessionDateValue.AddDays((NumberOfTimeUnits*7) - 1);
                }

                throw new NotSupportedException();
            }
        }

        public DateTime? MinRollbackDateValue
        {
            get
            {
                if (DateTime.TryParse(MinRollbackDate, out var minrollbackDate))
                {
                    return minrollbackDate;
                }
                return null;
            }
        }

        public Depot Depot
        {
            get => EntityLookupTool.LookupEntityByKey<Depot>(DepotEntityKey, false, false);
            set
            {
                DepotEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(Depot));
            }
        }

        public DayOfWeekFlags BusinessWeekValue
        {
            get => HasBusinessWeekOverride ? BusinessWeek : SingleRegionContext.Current.Region.BusinessWeek;
            set
            {
                BusinessWeek = value;
                if (HasBusinessWeekOverride)
                {
                    return;
                }

                HasBusinessWeekOverride = BusinessWeek != SingleRegionContext.Current.Region.BusinessWeek;
            }
        }

        [DataMember]
        public DayOfWeekFlags BusinessWeek
        {
            get
            {
                Enum.TryParse(DayOfWeekFlags_BusinessWeek, out DayOfWeekFlags businessWeek);
                return businessWeek;
            }
            set => DayOfWeekFlags_BusinessWeek = value.ToString();
        }

        [DataMember]
        public SessionMode Mode
        {
            get
            {
                Enum.TryParse(SessionMode_Mode, out SessionMode sessionMode);
                return sessionMode;
            }
            set => SessionMode_Mode = value.ToString();
        }

        [DataMember]
        public TimeUnit TimeUnitType
        {
            get
            {
                Enum.TryParse(TimeUnit_TimeUnitType, out TimeUnit timeUnit);
                return timeUnit;
            }
            set => TimeUnit_TimeUnitType = value.ToString();
        }
    }
}
