/*
 * Edits one service location by copying an entity into bindable properties and child editors in
 * Populate, and copying them back into an entity in PrepareItem. The constructor stores each child
 * editor, registers it with the base through AddChild (all except the substitutions editor) and
 * gives the list editors the save permission once. Validate checks the location's own fields
 * first, then several child editors, then the account lookup, and then the base rules, stopping at
 * the first failure. Geocoding state is shared with the base class: PrepareItem may run the
 * geocode command before copying, and both Populate and PrepareItem clear RequiresGeocoding and
 * HasUnsavedChanges as their last step.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// The service location editor: its general information, business rules, geocode, service time and service window
    /// overrides, equipment type and worker restrictions, standing quantities and the substitutions whose destination it is.
    /// </summary>
    public class ServiceLocationViewModel
       : LocationBaseViewModel<ServiceLocation>
    {
        /// <summary>
        /// Child editors are stored and registered in the order received. The worker restriction
        /// editor is built here from the worker cache and children view model instead of being
        /// injected, and the two standing quantity editors are created directly. The substitutions
        /// editor receives the save permission but is not passed to AddChild.
        /// </summary>
        public ServiceLocationViewModel(SingleRegionContext regionContext,
            IUserMessageService userMessageService,
            ICustomLogger logger,
            IDaysOfTheWeekViewModel deliveryDaysViewModel,
            INullableQuantitiesViewModel bulkThresholdViewModel,
            IAddressViewModel addressViewModel,
            Interfaces.IGeocodeViewModel geocodeViewModel,
            IEntityDetailListViewModel<ServiceLocationServiceTimeDetail> serviceTimeOverrideDetailsListViewModel,
            IEntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail> serviceWindowOverrideDetailsListViewModel,
            IEntityDetailListViewModel<ServiceLocationEquipmentTypeRestriction> equipmentTypeRestrictionsListViewModel,
            IEntityCache<Worker> workerCache,
            IEntityChildrenViewModel<Worker> workerChildrenViewModel,
            AssociatedServiceLocationSubstitutionsViewModel serviceLocationSubstitutionsViewModel)
        {
            // Read once for the editor's lifetime; PrepareItem stamps this key on every entity it
            // fills, whatever business unit the entity carried before.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            _userMessageService = userMessageService;
            _logger = logger;
            // GetType() returns the runtime type, so a subclass of this view model logs under its
            // own name.
            _logger.SetLoggerName(GetType());

            InitializeCommands();

            DeliveryDaysViewModel = deliveryDaysViewModel;
            AddChild(deliveryDaysViewModel);

            BulkThresholdViewModel = bulkThresholdViewModel;
            AddChild(bulkThresholdViewModel);

            AddressViewModel = addressViewModel;
            // Subscribed once here and never removed in this class, so address edits reach the
            // handler for every location this editor loads.
            AddressViewModel.AddressChanged += AddressViewModel_AddressChanged;
            AddChild(addressViewModel);

            GeocodeViewModel = geocodeViewModel;
            // The save permission is read once at construction and copied into the geocode editor
            // and each list editor; a later change in permission is not pushed to them from this
            // class.
            GeocodeViewModel.HasSavePermission = GetSavePermission();
            GeocodeViewModel.GeocodeChanged += GeocodeViewModel_GeocodeChanged;
            AddChild(geocodeViewModel);

            ServiceTimeOverrideDetailsListViewModel = serviceTimeOverrideDetailsListViewModel;
            ServiceTimeOverrideDetailsListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(ServiceTimeOverrideDetailsListViewModel);

            ServiceWindowOverrideDetailsListViewModel = serviceWindowOverrideDetailsListViewModel;
            ServiceWindowOverrideDetailsListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(ServiceWindowOverrideDetailsListViewModel);

            EquipmentTypeRestrictionsListViewModel = equipmentTypeRestrictionsListViewModel;
            EquipmentTypeRestrictionsListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(EquipmentTypeRestrictionsListViewModel);

            WorkerRestrictionViewModel = new WorkerRestrictionViewModel(workerCache, workerChildrenViewModel);
            AddChild(WorkerRestrictionViewModel);

            ServiceLocationSubstitutionsViewModel = serviceLocationSubstitutionsViewModel;
            ServiceLocationSubstitutionsViewModel.ParentHasSavePermission = GetSavePermission();

            StandingDeliveryQuantities = new QuantitiesViewModel();
            AddChild(StandingDeliveryQuantities);
            StandingPickupQuantities = new QuantitiesViewModel();
            AddChild(StandingPickupQuantities);

            // The equipment type restriction area is shown when that feature is purchased or when
            // purchasable features are set to be shown; otherwise the flag keeps its default of
            // false. It is set only here and raises no change notification.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.EquipmentTypeRestrictions)
                || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowEquipmentTypeRestrictions = true;
            }
        }

        #region Public Properties

        /// <summary>
        /// Raises a change only when the value differs. Any non-null assignment, even an unchanged
        /// one, also overwrites the lookup text field with value.ToString() without a notification
        /// for AccountLookupText; assigning null leaves the old text in place.
        /// </summary>
        public Account Account
        {
            set
            {
                if (Account != value)
                {
                    _account = value;
                    OnPropertyChanged("Account");
                }

                if (value != null)
                {
                    _accountLookupText = value.ToString();
                }
            }
            get
            {
                return _account;
            }
        }

        /// <summary>
        /// The text typed in the account lookup. Validate treats a non-empty text with no Account
        /// chosen as an invalid account.
        /// </summary>
        public string AccountLookupText
        {
            set { SetText(ref _accountLookupText, value, "AccountLookupText"); }
            get { return _accountLookupText; }
        }

        public string ContactFirstName
        {
            set { SetText(ref _contactFirstName, value, "ContactFirstName"); }
            get { return _contactFirstName; }
        }

        public string ContactMiddleName
        {
            set { SetText(ref _contactMiddleName, value, "ContactMiddleName"); }
            get { return _contactMiddleName; }
        }

        public string ContactLastName
        {
            set { SetText(ref _contactLastName, value, "ContactLastName"); }
            get { return _contactLastName; }
        }

        public string AlternateContactFirstName
        {
            set { SetText(ref _alternateContactFirstName, value, "AlternateContactFirstName"); }
            get { return _alternateContactFirstName; }
        }

        public string AlternateContactMiddleName
        {
            set { SetText(ref _alternateContactMiddleName, value, "AlternateContactMiddleName"); }
            get { return _alternateContactMiddleName; }
        }

        public string AlternateContactLastName
        {
            set { SetText(ref _alternateContactLastName, value, "AlternateContactLastName"); }
            get { return _alternateContactLastName; }
        }

        public string AlternatePhoneNumber
        {
            set { SetText(ref _alternatePhoneNumber, value, "AlternatePhoneNumber"); }
            get { return _alternatePhoneNumber; }
        }

        public string FaxNumber
        {
            set { SetText(ref _faxNumber, value, "FaxNumber"); }
            get { return _faxNumber; }
        }

        public string StoreNumber
        {
            set { SetText(ref _storeNumber, value, "StoreNumber"); }
            get { return _storeNumber; }
        }

        public string Zone
        {
            set { SetText(ref _zone, value, "Zone"); }
            get { return _zone; }
        }

        public string StandardInstructions
        {
            set { SetText(ref _standardInstructions, value, "StandardInstructions"); }
            get { return _standardInstructions; }
        }

        public string PreferredRouteIdentifier
        {
            set { SetText(ref _preferredRouteIdentifier, value, "PreferredRouteIdentifier"); }
            get { return _preferredRouteIdentifier; }
        }

        /// <summary>
        /// The numeric and enum properties raise a change only when the new value differs. For
        /// VariableFee, assigning NaN always counts as different, because NaN never equals NaN, so
        /// it raises a notification each time.
        /// </summary>
        public double VariableFee
        {
            set
            {
                if (_variableFee != value)
                {
                    _variableFee = value;
                    OnPropertyChanged("VariableFee");
                }
            }
            get { return _variableFee; }
        }

        public int Priority
        {
            set
            {
                if (_priority != value)
                {
                    _priority = value;
                    OnPropertyChanged("Priority");
                }
            }
            get { return _priority; }
        }

        public int BuildingDeliverySequence
        {
            set
            {
                if (_buildingDeliverySequence != value)
                {
                    _buildingDeliverySequence = value;
                    OnPropertyChanged("BuildingDeliverySequence");
                }
            }
            get { return _buildingDeliverySequence; }
        }

        public TimeWindowImportance TimeWindowImportance
        {
            set
            {
                if (_timeWindowImportance != value)
                {
                    _timeWindowImportance = value;
                    OnPropertyChanged("TimeWindowImportance");
                }
            }
            get { return _timeWindowImportance; }
        }

        /// <summary>
        /// Follows the same pattern as Account: a non-null value refreshes the lookup text field
        /// silently, and null keeps the previous text.
        /// </summary>
        public ServiceTimeType ServiceTimeType
        {
            set
            {
                if (_serviceTimeType != value)
                {
                    _serviceTimeType = value;
                    OnPropertyChanged("ServiceTimeType");
                }

                if (value != null)
                {
                    _serviceTimeTypeLookupText = value.ToString();
                }
            }
            get { return _serviceTimeType; }
        }

        public string ServiceTimeTypeLookupText
        {
            set { SetText(ref _serviceTimeTypeLookupText, value, "ServiceTimeTypeLookupText"); }
            get { return _serviceTimeTypeLookupText; }
        }

        /// <summary>
        /// Same lookup pattern as ServiceTimeType, with its own text field.
        /// </summary>
        public TimeWindowType TimeWindowType
        {
            set
            {
                if (_timeWindowType != value)
                {
                    _timeWindowType = value;
                    OnPropertyChanged("TimeWindowType");
                }

                if (value != null)
                {
                    _timeWindowTypeLookupText = value.ToString();
                }
            }
            get { return _timeWindowType; }
        }

        public string TimeWindowTypeLookupText
        {
            set { SetText(ref _timeWindowTypeLookupText, value, "TimeWindowTypeLookupText"); }
            get { return _timeWindowTypeLookupText; }
        }

        public IDaysOfTheWeekViewModel DeliveryDaysViewModel { get; private set; }

        public INullableQuantitiesViewModel BulkThresholdViewModel { get; private set; }

        public IEntityDetailListViewModel<ServiceLocationServiceTimeDetail> ServiceTimeOverrideDetailsListViewModel { get; private set; }

        public IEntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail> ServiceWindowOverrideDetailsListViewModel { get; private set; }

        public IEntityDetailListViewModel<ServiceLocationEquipmentTypeRestriction> EquipmentTypeRestrictionsListViewModel { get; private set; }

        public WorkerRestrictionViewModel WorkerRestrictionViewModel { get; private set; }

        /// <summary>
        /// The substitutions whose destination is this service location.
        /// </summary>
        public AssociatedServiceLocationSubstitutionsViewModel ServiceLocationSubstitutionsViewModel { get; private set; }

        /// <summary>
        /// Created in the constructor rather than injected. Populate fills it with an empty
        /// Quantities when the item has none, and PrepareItem fills the item's object or a new one.
        /// </summary>
        public QuantitiesViewModel StandingDeliveryQuantities { get; private set; }

        public QuantitiesViewModel StandingPickupQuantities { get; private set; }

        /// <summary>
        /// Property for view element to show
        /// </summary>
        public bool ShowEquipmentTypeRestrictions { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each check runs only while all earlier ones passed, so the result is the first failure
        /// in this fixed order. For example, an invalid ContactFirstName is returned and no other
        /// field or child editor is checked.
        /// </summary>
        public override ValidationResult Validate()
        {
            var culture = CultureInfo.CurrentUICulture;
            var validationResult = ServiceLocation.ContactFirstValidator.Validate(ContactFirstName, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.ContactMiddleValidator.Validate(ContactMiddleName, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.ContactLastValidator.Validate(ContactLastName, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.AlternateContactFirstValidator.Validate(AlternateContactFirstName, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.AlternateContactMiddleValidator.Validate(AlternateContactMiddleName, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.AlternateContactLastValidator.Validate(AlternateContactLastName, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.AlternatePhoneNumberValidator.Validate(AlternatePhoneNumber, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.FaxNumberValidator.Validate(FaxNumber, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.StoreNumberValidator.Validate(StoreNumber, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.ZoneValidator.Validate(Zone, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.StandardInstructionsValidator.Validate(StandardInstructions, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.VariableFeeValidator.Validate(VariableFee, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.PriorityValidator.Validate(Priority, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.BuildingDeliverySequenceValidator.Validate(BuildingDeliverySequence, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.PreferredRouteIdentifierValidator.Validate(PreferredRouteIdentifier, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.ServiceTimeTypeValidator.Validate(ServiceTimeType, culture);
            if (validationResult.IsValid) validationResult = ServiceLocation.TimeWindowTypeValidator.Validate(TimeWindowType, culture);
            // Child editors are checked only after all of the location's own fields pass. The
            // address, geocode and list editors are not part of this chain.
            if (validationResult.IsValid) validationResult = BulkThresholdViewModel.Validate();
            if (validationResult.IsValid) validationResult = StandingDeliveryQuantities.Validate();
            if (validationResult.IsValid) validationResult = StandingPickupQuantities.Validate();
            if (validationResult.IsValid) validationResult = WorkerRestrictionViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // Covers text typed into the lookup that never resolved to an account. For example, a
            // text of "ABC" with Account null fails with the invalid-account message. An empty
            // text with a null Account passes on to the base rules.
            if (Account == null && !string.IsNullOrEmpty(AccountLookupText))
            {
                return new ValidationResult(false, string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.AccountTitle));
            }

            // The base rules run only after every check above has passed.
            return base.Validate();
        }

        /// <summary>
        /// Copies the item into properties and children, and refreshes the substitutions list for
        /// an existing location. The existingEntities argument is not forwarded; base.Populate
        /// receives null.
        /// </summary>
        public override void Populate(ServiceLocation item, EntityEditState editState, Collection<ServiceLocation> existingEntities = null)
        {
            base.Populate(item, editState, null);

            // A new entity starts with an empty identifier, even when the item it is built from
            // carries one.
            Identifier = editState == EntityEditState.Existing ? (item.Identifier ?? string.Empty) : string.Empty;
            Description = item.Description ?? string.Empty;
            // The text is set first through its property so that its change notification fires.
            // The Account setter then writes the same string into the field again.
            AccountLookupText = item.Account != null ? item.Account.ToString() : string.Empty;
            Account = item.Account;
            TimeZone = item.TimeZone;

            // A missing contact becomes an empty PersonName, so each name part ends up as an empty
            // string, never null. The alternate contact below is handled the same way.
            var contact = item.Contact ?? new PersonName();
            ContactFirstName = contact.First ?? string.Empty;
            ContactMiddleName = contact.Middle ?? string.Empty;
            ContactLastName = contact.Last ?? string.Empty;

            var alternateContact = item.AlternateContact ?? new PersonName();
            AlternateContactFirstName = alternateContact.First ?? string.Empty;
            AlternateContactMiddleName = alternateContact.Middle ?? string.Empty;
            AlternateContactLastName = alternateContact.Last ?? string.Empty;

            PhoneNumber = item.PhoneNumber ?? string.Empty;
            AlternatePhoneNumber = item.AlternatePhoneNumber ?? string.Empty;
            FaxNumber = item.FaxNumber ?? string.Empty;
            StoreNumber = item.StoreNumber ?? string.Empty;
            Zone = item.Zone ?? string.Empty;
            StandardInstructions = item.StandardInstructions ?? string.Empty;
            DeliveryDaysViewModel.DaysOfWeek = item.DeliveryDays;

            FixedFee = item.FixedFee;
            VariableFee = item.VariableFee;
            Priority = item.Priority;
            BuildingDeliverySequence = item.BuildingDeliverySequence;
            PreferredRouteIdentifier = item.PreferredRouteIdentifier ?? string.Empty;
            TimeWindowImportance = item.TimeWindowImportance;
            ServiceTimeType = item.ServiceTimeType;
            TimeWindowType = item.TimeWindowType;
            AdditionalFixedTravelTime = item.AdditionalFixedTravelTime;
            BulkThresholdViewModel.Populate(item.BulkThreshold);

            // Creates a Distance only when none exists yet. ServiceRadiusValue and
            // ServiceRadiusUnit are assigned only when the item carries a radius; otherwise this
            // method leaves them untouched.
            if (_serviceRadius == null)
            {
                _serviceRadius = new Distance();
            }
            if (item.ServiceRadius != null)
            {
                ServiceRadiusValue = item.ServiceRadius.Value;
                ServiceRadiusUnit = item.ServiceRadius.Unit;
            }

            // Uses the EditState property rather than the editState argument. The list editors
            // below do the same.
            GeocodeViewModel.Populate(item, EditState);

            // Writes a new Address into the passed item itself when it has none, so the address
            // editor always receives a non-null object.
            if (item.Address == null)
            {
                item.Address = new Address();
            }
            AddressViewModel.Populate(item.Address);

            ServiceTimeOverrideDetailsListViewModel.Populate(item.ServiceTimeOverrides, EditState);
            ServiceWindowOverrideDetailsListViewModel.Populate(item.TimeWindowClientDetailOverrides, EditState);
            EquipmentTypeRestrictionsListViewModel.Populate(item.EquipmentTypeRestrictions, EditState);
            // A missing worker restriction or missing standing quantities are replaced with empty
            // objects for the editors. The item itself is not changed here.
            WorkerRestrictionViewModel.Populate(item.WorkerRestriction ?? new WorkerRestriction());
            StandingDeliveryQuantities.Populate(item.StandingDeliveryQuantities ?? new Quantities());
            StandingPickupQuantities.Populate(item.StandingPickupQuantities ?? new Quantities());

            // The substitutions editor is keyed by the identifier and description just set, so a
            // new location hands it an empty identifier. Its list is refreshed only for an
            // existing entity.
            ServiceLocationSubstitutionsViewModel.AssociatedServiceLocationIdentifier = Identifier;
            ServiceLocationSubstitutionsViewModel.AssociatedServiceLocationDescription = Description;
            if (editState == EntityEditState.Existing)
            {
                ServiceLocationSubstitutionsViewModel.RefreshServiceLocationSubstitutionList();
            }

            // Cleared last, after every setter and child Populate above has run, so the freshly
            // loaded state starts with no unsaved changes and no pending geocode, whatever those
            // steps set.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Runs an optional regeocode, then the base copy, then copies every property and child
        /// editor into the item, and finally clears the change and geocoding flags.
        /// </summary>
        public override void PrepareItem(ref ServiceLocation item)
        {
            // Check if a regeocode will be needed
            if (AddressViewModel.HasUnsavedChanges && RequiresGeocoding)
            {
                // Runs before base.PrepareItem and GeocodeViewModel.Prepare, so whatever the
                // command updates is already in place when they copy into the item. Both
                // conditions must hold: an address edit while RequiresGeocoding is false skips the
                // command.
                GeocodeLocationCommand.Execute(null);
            }

            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.Account = Account;
            item.TimeZone = TimeZone;
            // New PersonName objects replace the item's contacts. They hold the edited strings,
            // which start out empty rather than null after Populate.
            item.Contact = new PersonName { First = ContactFirstName, Middle = ContactMiddleName, Last = ContactLastName };
            item.AlternateContact = new PersonName { First = AlternateContactFirstName, Middle = AlternateContactMiddleName, Last = AlternateContactLastName };
            item.PhoneNumber = PhoneNumber;
            item.AlternatePhoneNumber = AlternatePhoneNumber;
            item.FaxNumber = FaxNumber;
            item.StoreNumber = StoreNumber;
            item.Zone = Zone;
            item.StandardInstructions = StandardInstructions;
            item.DeliveryDays = DeliveryDaysViewModel.DaysOfWeek;

            item.FixedFee = FixedFee;
            item.VariableFee = VariableFee;
            item.Priority = Priority;
            item.BuildingDeliverySequence = BuildingDeliverySequence;
            item.PreferredRouteIdentifier = PreferredRouteIdentifier;
            item.TimeWindowImportance = TimeWindowImportance;
            item.ServiceTimeType = ServiceTimeType;
            item.TimeWindowType = TimeWindowType;
            item.AdditionalFixedTravelTime = AdditionalFixedTravelTime;
            // The bulk threshold, geocode and address are each produced or written by their own
            // child editor.
            item.BulkThreshold = BulkThresholdViewModel.Prepare();

            GeocodeViewModel.Prepare(item);

            // Same guard as in Populate, in case the item passed here has no address yet.
            if (item.Address == null)
            {
                item.Address = new Address();
            }
            AddressViewModel.Prepare(item.Address);

            // Copies the editor's items into a new array, so the entity holds its own array and
            // not the child's collection; the element objects themselves are shared.
            item.ServiceTimeOverrides = new List<ServiceLocationServiceTimeDetail>(ServiceTimeOverrideDetailsListViewModel.Items).ToArray();
            // The item's current OpenCloseOverrides and ServiceWindowOverrides are passed back in
            // together with the edited client details.
            item.SetTimeWindowClientDetailOverrides(new List<OrderClassifiedTimeWindowClientDetail>(ServiceWindowOverrideDetailsListViewModel.Items).ToArray(),
                item.OpenCloseOverrides, item.ServiceWindowOverrides);
            item.EquipmentTypeRestrictions = new List<ServiceLocationEquipmentTypeRestriction>(EquipmentTypeRestrictionsListViewModel.Items).ToArray();

            // Reuses the item's existing object when there is one, otherwise a new one. It is
            // passed by ref so the child can replace it, and the result is written back to the
            // item. The two quantity blocks below work the same way.
            var workerRestriction = item.WorkerRestriction ?? new WorkerRestriction();
            WorkerRestrictionViewModel.PrepareItem(ref workerRestriction);
            item.WorkerRestriction = workerRestriction;

            var standingDeliveryQuantities = item.StandingDeliveryQuantities ?? new Quantities();
            StandingDeliveryQuantities.PrepareItem(ref standingDeliveryQuantities);
            item.StandingDeliveryQuantities = standingDeliveryQuantities;
            var standingPickupQuantities = item.StandingPickupQuantities ?? new Quantities();
            StandingPickupQuantities.PrepareItem(ref standingPickupQuantities);
            item.StandingPickupQuantities = standingPickupQuantities;

            // Cleared after the whole copy, so a saved item leaves the editor clean with no
            // pending geocode.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Uses string equality, which is ordinal and case-sensitive. Null and empty count as
        /// different, so changing one to the other raises a notification.
        /// </summary>
        private void SetText(ref string field, string value, string propertyName)
        {
            if (field != value)
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        #endregion

        #region Private Variables

        private long _businessUnitEntityKey;

        private Account _account;
        /// <summary>
        /// Starts as an empty string rather than null, as do the two lookup texts below, so their
        /// getters never return null before the first assignment.
        /// </summary>
        private string _accountLookupText = string.Empty;

        private string _contactFirstName;
        private string _contactMiddleName;
        private string _contactLastName;
        private string _alternateContactFirstName;
        private string _alternateContactMiddleName;
        private string _alternateContactLastName;

        private string _alternatePhoneNumber;
        private string _faxNumber;
        private string _storeNumber;
        private string _zone;
        private string _standardInstructions;
        private string _preferredRouteIdentifier;

        private double _variableFee;
        private int _priority;
        private int _buildingDeliverySequence;
        private TimeWindowImportance _timeWindowImportance;

        private ServiceTimeType _serviceTimeType;
        private string _serviceTimeTypeLookupText = string.Empty;
        private TimeWindowType _timeWindowType;
        private string _timeWindowTypeLookupText = string.Empty;

        #endregion
    }
}
