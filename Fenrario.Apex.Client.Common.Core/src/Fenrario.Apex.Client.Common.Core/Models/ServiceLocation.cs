namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Validation;

    #endregion

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceLocation", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocation : Location, IMappablePoint, IGeocodePoint
    {
        #region Fields

        [OptionalField]
        private ServiceLocationActiveAlertSubscription[] ActiveAlertSubscriptionsField;

        [OptionalField]
        private ServiceLocationActiveAlertSubscriptionEx[] ActiveAlertSubscriptionsExField;

        [OptionalField]
        private TimeSpan AdditionalFixedTravelTimeField;

        [OptionalField]
        private int BuildingDeliverySequenceField;

        [OptionalField]
        private ConsigneeHistory[] ConsigneeHistoryField;

        [OptionalField]
        private string DayOfWeekFlags_DeliveryDaysField;

        [OptionalField]
        private ServiceLocationEquipmentTypeRestriction[] EquipmentTypeRestrictionsField;

        [OptionalField]
        private bool IsAssignedToRouteTemplateField;

        [OptionalField]
        private ServiceLocationOpenCloseDetail[] OpenCloseOverridesField;

        [OptionalField]
        private string PreferredRouteIdentifierField;

        [OptionalField]
        private int PriorityField;

        [OptionalField]
        private long? ServiceLocationCategoryEntityKeyField;

        [OptionalField]
        private ServiceLocationServiceTimeDetail[] ServiceTimeOverridesField;

        [OptionalField]
        private string ServiceTimeTypeDescriptionField;

        [OptionalField]
        private long? ServiceTimeTypeEntityKeyField;

        [OptionalField]
        private string ServiceTimeTypeIdentifierField;

        [OptionalField]
        private ServiceLocationServiceWindowDetail[] ServiceWindowOverridesField;

        [OptionalField]
        private Quantities StandingDeliveryQuantitiesField;

        [OptionalField]
        private Quantities StandingPickupQuantitiesField;

        [OptionalField]
        private string StoreNumberField;

        [OptionalField]
        private string TimeWindowImportance_TimeWindowImportanceField;

        [OptionalField]
        private string TimeWindowTypeDescriptionField;

        [OptionalField]
        private long? TimeWindowTypeEntityKeyField;

        [OptionalField]
        private string TimeWindowTypeIdentifierField;

        [OptionalField]
        private WorkerRestriction WorkerRestrictionField;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ServiceLocation" /> class.
        /// </summary>
        public ServiceLocation()
        {
            ServiceTimeTypeEntityKey = SingleRegionContext.Current.Region.Defaults.ServiceTimeTypeEntityKey;
            TimeWindowImportance = SingleRegionContext.Current.Region.Defaults.TimeWindowImportance;
            TimeWindowTypeEntityKey = SingleRegionContext.Current.Region.Defaults.TimeWindowTypeEntityKey;
            RegionEntityKeys = new[] { SingleRegionContext.Current.RegionEntityKey ?? 0 };
            DeliveryDays = DayOfWeekFlags.All;
        }

        #endregion

        #region Data Members

        [DataMember]
        public ServiceLocationActiveAlertSubscription[] ActiveAlertSubscriptions
        {
            get => ActiveAlertSubscriptionsField;
            set => ActiveAlertSubscriptionsField = value;
        }

        [DataMember]
        public ServiceLocationActiveAlertSubscriptionEx[] ActiveAlertSubscriptionsEx
        {
            get => ActiveAlertSubscriptionsExField;
            set => ActiveAlertSubscriptionsExField = value;
        }

        [DataMember]
        public TimeSpan AdditionalFixedTravelTime
        {
            get => AdditionalFixedTravelTimeField;
            set => AdditionalFixedTravelTimeField = value;
        }

        [DataMember]
        public int BuildingDeliverySequence
        {
            get => BuildingDeliverySequenceField;
            set => BuildingDeliverySequenceField = value;
        }

        [DataMember]
        public ConsigneeHistory[] ConsigneeHistory
        {
            get => ConsigneeHistoryField;
            set => ConsigneeHistoryField = value;
        }

        [DataMember]
        public string DayOfWeekFlags_DeliveryDays
        {
            get => DayOfWeekFlags_DeliveryDaysField;
            set => DayOfWeekFlags_DeliveryDaysField = value;
        }

        [DataMember]
        public ServiceLocationEquipmentTypeRestriction[] EquipmentTypeRestrictions
        {
            get => EquipmentTypeRestrictionsField;
            set => EquipmentTypeRestrictionsField = value;
        }

        [DataMember]
        public bool IsAssignedToRouteTemplate
        {
            get => IsAssignedToRouteTemplateField;
            set => IsAssignedToRouteTemplateField = value;
        }

        [DataMember]
        public ServiceLocationOpenCloseDetail[] OpenCloseOverrides
        {
            get => OpenCloseOverridesField;
            set => OpenCloseOverridesField = value;
        }

        [DataMember]
        public string PreferredRouteIdentifier
        {
            get => PreferredRouteIdentifierField;
            set => PreferredRouteIdentifierField = value;
        }

        [DataMember]
        public int Priority
        {
            get => PriorityField;
            set => PriorityField = value;
        }

        [DataMember]
        public long? ServiceLocationCategoryEntityKey
        {
            get => ServiceLocationCategoryEntityKeyField;
            set => ServiceLocationCategoryEntityKeyField = value;
        }

        [DataMember]
        public ServiceLocationServiceTimeDetail[] ServiceTimeOverrides
        {
            get => ServiceTimeOverridesField;
            set => ServiceTimeOverridesField = value;
        }

        [DataMember]
        public string ServiceTimeTypeDescription
        {
            get => ServiceTimeTypeDescriptionField;
            set => ServiceTimeTypeDescriptionField = value;
        }

        [DataMember]
        public long? ServiceTimeTypeEntityKey
        {
            get => ServiceTimeTypeEntityKeyField;
            set => ServiceTimeTypeEntityKeyField = value;
        }

        [DataMember]
        public string ServiceTimeTypeIdentifier
        {
            get => ServiceTimeTypeIdentifierField;
            set => ServiceTimeTypeIdentifierField = value;
        }

        [DataMember]
        public ServiceLocationServiceWindowDetail[] ServiceWindowOverrides
        {
            get => ServiceWindowOverridesField;
            set => ServiceWindowOverridesField = value;
        }

        [DataMember]
        public Quantities StandingDeliveryQuantities
        {
            get => StandingDeliveryQuantitiesField;
            set => StandingDeliveryQuantitiesField = value;
        }

        [DataMember]
        public Quantities StandingPickupQuantities
        {
            get => StandingPickupQuantitiesField;
            set => StandingPickupQuantitiesField = value;
        }

        [DataMember]
        public string StoreNumber
        {
            get => StoreNumberField;
            set => StoreNumberField = value;
        }

        [DataMember]
        public string TimeWindowImportance_TimeWindowImportance
        {
            get => TimeWindowImportance_TimeWindowImportanceField;
            set => TimeWindowImportance_TimeWindowImportanceField = value;
        }

        [DataMember]
        public string TimeWindowTypeDescription
        {
            get => TimeWindowTypeDescriptionField;
            set => TimeWindowTypeDescriptionField = value;
        }

        [DataMember]
        public long? TimeWindowTypeEntityKey
        {
            get => TimeWindowTypeEntityKeyField;
            set => TimeWindowTypeEntityKeyField = value;
        }

        [DataMember]
        public string TimeWindowTypeIdentifier
        {
            get => TimeWindowTypeIdentifierField;
            set => TimeWindowTypeIdentifierField = value;
        }

        [DataMember]
        public WorkerRestriction WorkerRestriction
        {
            get => WorkerRestrictionField;
            set => WorkerRestrictionField = value;
        }

        [DataMember]
        public DayOfWeekFlags DeliveryDays
        {
            get
            {
                Enum.TryParse(DayOfWeekFlags_DeliveryDays, out DayOfWeekFlags deliveryDays);
                return deliveryDays;
            }
            set => DayOfWeekFlags_DeliveryDays = value.ToString();
        }

        [DataMember]
        public TimeWindowImportance TimeWindowImportance
        {
            get
            {
                Enum.TryParse(TimeWindowImportance_TimeWindowImportance, out TimeWindowImportance importance);
                return importance;
            }
            set => TimeWindowImportance_TimeWindowImportance = value.ToString();
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets or sets the account.
        /// </summary>
        /// <value>The Account.</value>
        public Account Account
        {
            get => EntityLookupTool.LookupEntityByKey<Account>(AccountEntityKey);
            set
            {
                AccountEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(Account));
            }
        }

        public string MapDescription => ToString();

        /// <summary>
        ///     Gets or sets the service time type.
        /// </summary>
        /// <value>The service time type.</value>
        public ServiceTimeType ServiceTimeType
        {
            get
            {
                var syncEntities = false;
                if (UserPermissions.HasSyncRelatedEntitiesById && SingleRegionContext.Current.BusinessUnit != null)
                {
                    syncEntities = SingleRegionContext.Current.BusinessUnit.AllowRelatedEntityIdentifierSyncing;
                }

                return EntityLookupTool.LookupEntityByKey<ServiceTimeType>(ServiceTimeTypeEntityKey, lookInAllRegions: syncEntities);
            }
            set
            {
                ServiceTimeTypeEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(ServiceTimeType));
            }
        }

        /// <summary>
        ///     Gets or sets the time window type.
        /// </summary>
        /// <value>The time window type.</value>
        public TimeWindowType TimeWindowType
        {
            get
            {
                var syncEntities = false;
                if (UserPermissions.HasSyncRelatedEntitiesById && SingleRegionContext.Current.BusinessUnit != null)
                {
                    syncEntities = SingleRegionContext.Current.BusinessUnit.AllowRelatedEntityIdentifierSyncing;
                }

                return EntityLookupTool.LookupEntityByKey<TimeWindowType>(TimeWindowTypeEntityKey, lookInAllRegions: syncEntities);
            }
            set
            {
                TimeWindowTypeEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(TimeWindowType));
            }
        }

        /// <summary>
        /// Gets localized time window importance.
        /// </summary>
        /// <value>The localized time window importance.</value>
        public string LocalizedTimeWindowImportance
        {
            get { return TimeWindowImportance.ToLocalizedString(); }
        }


        public OrderClassifiedTimeWindowClientDetail[] TimeWindowClientDetailOverrides
        {
            get
            {
                if (_timeWindowClientDetailOverrides == null)
                {
                    _timeWindowClientDetailOverrides = OrderClassifiedTimeWindowClientDetailConverter<ServiceLocationOpenCloseDetail, ServiceLocationServiceWindowDetail>.GetClientDetails(
                        OpenCloseOverrides, ServiceWindowOverrides);
                }
                return _timeWindowClientDetailOverrides;
            }
        }

        public DateTime? LastOrderDateValue
        {
            get
            {
                if (string.IsNullOrEmpty(LastOrderDate))
                {
                    return null;
                }

                DateTime lastOrder;
                DateTime.TryParse(LastOrderDate, out lastOrder);

                return lastOrder;
            }

            set
            {
                if (value.HasValue)
                {
                    LastOrderDate = value.Value.Date.ToServerFormat();
                }
                else
                {
                    LastOrderDate = null;
                }
            }
        }

        public EquipmentTypeRestrictionWrapper WrappedEquipmentTypeRestrictions
        {
            get
            {
                var restrictions = EquipmentTypeRestrictions ?? new ServiceLocationEquipmentTypeRestriction[0];
                var isVisibleRestrictions = Enumerable.Repeat(true, restrictions.Length).ToList();
                return new EquipmentTypeRestrictionWrapper(restrictions, isVisibleRestrictions);
            }
        }

        public WorkerRestrictionWrapper WrappedWorkerRestrictions
        {
            get
            {
                var restrictions = new[] { WorkerRestriction };
                var isVisibleRestrictions = Enumerable.Repeat(true, restrictions.Length).ToList();

                return new WorkerRestrictionWrapper(restrictions, isVisibleRestrictions);
            }
        }

        public void SetTimeWindowClientDetailOverrides(OrderClassifiedTimeWindowClientDetail[] newClientDetails, 
            ServiceLocationOpenCloseDetail[] originalOpenCloseOverrides, ServiceLocationServiceWindowDetail[] originalServiceWindowOverrides)
        {
            _timeWindowClientDetailOverrides = newClientDetails;
            OpenCloseOverrides = OrderClassifiedTimeWindowClientDetailConverter<ServiceLocationOpenCloseDetail, ServiceLocationServiceWindowDetail>.GetOpenCloseDetails(_timeWindowClientDetailOverrides, originalOpenCloseOverrides);
            ServiceWindowOverrides = OrderClassifiedTimeWindowClientDetailConverter<ServiceLocationOpenCloseDetail, ServiceLocationServiceWindowDetail>.GetServiceWindows(_timeWindowClientDetailOverrides, originalServiceWindowOverrides);
        }
        #endregion

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Resources.ProjectResources.ServiceLocationEntityTitlePlural,
            TitleSingular = Resources.ProjectResources.ServiceLocationEntityTitleSingular,
            IconImageSmall = Resources.ProjectResources.ServiceLocationIconImageSmall,
            ImportIconImage = Resources.ProjectResources.ServiceLocationImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = true,
            IsCacheable = false,
            IsSmartSearchable = true
        };

        public static RequiredValidationRule ServiceTimeTypeValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = Resources.ProjectResources.ServiceTimeTypeTitle
        };

        public static RequiredValidationRule TimeWindowTypeValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = Resources.ProjectResources.TimeWindowTypeTitle
        };

        public static StringValidationRule StoreNumberValidator = new StringValidationRule
        {
            MaxLength = 15
        };

        public static IntegerValidationRule PriorityValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 9,
            ValidatedProperty = Resources.ProjectResources.PriorityTitle
        };

        public static IntegerValidationRule BuildingDeliverySequenceValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
            ValidatedProperty = Resources.ProjectResources.BuildingDeliverySequenceTitle
        };

        public static QuantitiesValidationRule StandingDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = string.Format(Resources.ProjectResources.StandingDeliveryQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size1)
        };

        public static QuantitiesValidationRule StandingDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = string.Format(Resources.ProjectResources.StandingDeliveryQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size2)
        };

        public static QuantitiesValidationRule StandingDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = string.Format(Resources.ProjectResources.StandingDeliveryQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size3)
        };

        public static QuantitiesValidationRule StandingPickupQuantitiesSize1Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = string.Format(Resources.ProjectResources.StandingPickupQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size1)
        };

        public static QuantitiesValidationRule StandingPickupQuantitiesSize2Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = string.Format(Resources.ProjectResources.StandingPickupQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size2)
        };

        public static QuantitiesValidationRule StandingPickupQuantitiesSize3Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = string.Format(Resources.ProjectResources.StandingPickupQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size3)
        };

        #region Private Properties

        private OrderClassifiedTimeWindowClientDetail[] _timeWindowClientDetailOverrides;

        #endregion
    }
}
