namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Interfaces;
    using Resources;
    using System;
    using System.Runtime.Serialization;
    using Tools;
    using Validation;

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StrategicRoutingSession", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class StrategicRoutingSession : RoutingSession, IEntityTypeAttributesAware
    {
        [OptionalField]
        private string ArchivedDateField;

        [OptionalField]
        private bool IsArchivedField;

        [OptionalField]
        private bool IsLockedBySupportUserField;

        [OptionalField]
        private long? LockedByUserEntityKeyField;

        [OptionalField]
        private string RegionDescriptionField;

        [OptionalField]
        private string RegionIdentifierField;

        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.StrategicRoutingSessionEntityTitlePlural,
            TitleSingular = ProjectResources.StrategicRoutingSessionEntityTitleSingular,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            IconImageSmall = ProjectResources.StrategicRoutingSessionIconImage,
            HasPermissions = true,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = false
        };

        public static readonly int CycleWeeksMaximum = 24;

        public static StrategicSessionDateValidationRule StartDateValidator = new StrategicSessionDateValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static IntegerValidationRule CycleWeeksValidator = new IntegerValidationRule
        {
            ValidatedProperty = ProjectResources.CycleWeeksTitle,
            MinValue = 1,
            MaxValue = CycleWeeksMaximum
        };

        public static readonly DateTime DefaultStartDate = new DateTime(1800, 1, 6);

        static User _supportUser;

        public StrategicRoutingSession()
        {
            Mode = SessionMode.Modeling;
            TimeUnitType = TimeUnit.Week;
            this.StartDateValue = DefaultStartDate;
        }

        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        [DataMember]
        public string ArchivedDate
        {
            get => this.ArchivedDateField;
            set => this.ArchivedDateField = value;
        }

        [DataMember]
        public bool IsArchived
        {
            get => this.IsArchivedField;
            set => this.IsArchivedField = value;
        }

        [DataMember]
        public bool IsLockedBySupportUser
        {
            get => this.IsLockedBySupportUserField;
            set => this.IsLockedBySupportUserField = value;
        }

        [DataMember]
        public long? LockedByUserEntityKey
        {
            get => this.LockedByUserEntityKeyField;
            set => this.LockedByUserEntityKeyField = value;
        }

        [DataMember]
        public string RegionDescription
        {
            get => this.RegionDescriptionField;
            set => this.RegionDescriptionField = value;
        }

        [DataMember]
        public string RegionIdentifier
        {
            get => this.RegionIdentifierField;
            set => this.RegionIdentifierField = value;
        }

        public DateTime? ArchivedDateValue
        {
            get
            {
                if (DateTime.TryParse(ArchivedDate, out var result))
                    return result;
                return null;
            }
            set
            {
                if (value.HasValue)
                    ArchivedDate = value.Value.Date.ToServerFormat();
                else
                    ArchivedDate = null;
            }
        }

        public DateTime StartDateValue
        {
            get
            {
                DateTime.TryParse(StartDate, out var output);
                return output;
            }
            set { StartDate = value.Date.ToServerFormat(); }
        }

        public DateTime? StartDateGridValue
        {
            get
            {
                DateTime.TryParse(StartDate, out var startDateGridValue);
                return startDateGridValue == DefaultStartDate ? (DateTime?) null : startDateGridValue;
            }
        }

        public override string Identifier
        {
            get => StartDateGridValue?.ToString(StartDateValidator.Expression) ?? string.Empty;
            set => throw new NotImplementedException();
        }

        public string LocalizedMode => Mode.ToLocalizedString();

        public int? CycleWeeks => TimeUnitType == TimeUnit.Week ? NumberOfTimeUnits : (int?) null;


        public User LockedByUser
        {
            get
            {
                if (IsLockedBySupportUser)
                {
                    if (_supportUser == null)
                    {
                        _supportUser = new User
                        {
                            EmailAddress = "support@vendor.example",
                            Name = new PersonName
                            {
                                First = "Support",
                                Last = "Vendor"
                            }
                        };
                    }

                    return _supportUser;
                }

                return EntityLookupTool.LookupEntityByKey<User>(LockedByUserEntityKey, false, false);
            }
            set => throw new NotImplementedException();
        }

        public bool HasUnsavedChanges { get; set; }

        public override int CompareTo(object obj)
        {
            if (obj is StrategicRoutingSession strategicSession)
            {
                if (!string.Equals(Description, strategicSession.Description))
                {
                    return string.Compare(Description, strategicSession.Description);
                }
                return NumberOfTimeUnits.CompareTo(strategicSession.NumberOfTimeUnits);
            }
            return base.CompareTo(obj);
        }
    }
}
