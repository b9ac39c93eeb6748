/*
 * Edits a maintenance location. Populate copies a MaintenanceLocation into string and flag
 * properties and into child view models for address, geocode, bulk threshold and equipment-type
 * restriction. The user edits those values, Validate checks them in a fixed order, and PrepareItem
 * writes them back onto an item. Populate and PrepareItem both end by clearing RequiresGeocoding
 * and HasUnsavedChanges, so a freshly loaded or freshly saved view model reads as unchanged. The
 * business unit key is read once from the region context at construction and stamped on every
 * prepared item. Child view models are registered through AddChild so they take part in the same
 * edit.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Builds on LocationBaseViewModel, which supplies the members used here but not declared here,
    /// such as Identifier, Description, PhoneNumber, TimeZone, FixedFee, the service radius and
    /// GeocodeLocationCommand.
    /// </summary>
    internal class MaintenanceLocationViewModel : LocationBaseViewModel<MaintenanceLocation>
    {
        #region Fields
        /// <summary>
        /// Kept for the lifetime of the view model, but only its business unit key is used, and
        /// that is read once in the constructor.
        /// </summary>
        private SingleRegionContext _regionContext;
        /// <summary>
        /// Copied from the region context at construction and written to every item in PrepareItem,
        /// so a later change to the region context does not reach saved locations.
        /// </summary>
        private long _businessUnitEntityKey;
        private string _alternatePhoneNumber;
        private string _faxNumber;
        private string _storeNumber;
        private string _standardInstructions;
        private string _contactFirstName;
        private string _contactLastName;
        private string _contactMiddleName;
        private string _alternateContactFirstName;
        private string _alternateContactLastName;
        private string _alternateContactMiddleName;
        private Account _account;
        /// <summary>
        /// Starts empty. Text here with no resolved Account makes Validate fail, and the Account
        /// setter overwrites this field with the account's ToString form.
        /// </summary>
        private string _accountLookupText = string.Empty;
        private string _zone;

        private bool _hosEnableYardMoveIsGeoFence;
        /// <summary>
        /// Used on each read of ShowEnableYardMove to resolve the UserSession.
        /// </summary>
        private readonly IUnityContainer _container;
        #endregion

        #region Constructors
        public MaintenanceLocationViewModel(
            SingleRegionContext  regionContext, 
            IUserMessageService userMessageService, 
            ICustomLogger logger, 
            IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
            INullableQuantitiesViewModel bulkThresholdViewModel, 
            IEntityCache<EquipmentType> equipmentTypeCache, 
            IEntityChildrenViewModel<EquipmentType> entityChildrenViewModel,
            IAddressViewModel addressViewModel, 
            IGeocodeViewModel geocodeViewModel, 
            IUnityContainer container)
        {
            _container = container;
            _regionContext = regionContext;
            // Reads .Value, so the region context must already carry a business unit key when this
            // view model is created.
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;

            _userMessageService = userMessageService;

            _logger = logger;
            // Tags log output with the runtime type, so a subclass logs under its own name.
            _logger.SetLoggerName(GetType());

            InitializeCommands();

            this.AddChild(daysOfTheWeekViewModel);

            BulkThresholdViewModel = bulkThresholdViewModel;
            this.AddChild(bulkThresholdViewModel);

            AddressViewModel = addressViewModel;
            AddressViewModel.AddressChanged += AddressViewModel_AddressChanged;

            this.AddChild(addressViewModel);

            GeocodeViewModel = geocodeViewModel;
            // The geocode child is given the save permission once, here; a later change in
            // permission is not pushed to it.
            GeocodeViewModel.HasSavePermission = GetSavePermission();
            GeocodeViewModel.GeocodeChanged += GeocodeViewModel_GeocodeChanged;
            this.AddChild(geocodeViewModel);

            EquipmentTypeRestrictionViewModel = new EquipmentTypeRestrictionViewModel(equipmentTypeCache, entityChildrenViewModel);
            this.AddChild(EquipmentTypeRestrictionViewModel);

            // Either condition alone is enough: the purchased mobile maintenance compatibility
            // feature, or the setting to show purchasable features. ShowEquipmentTypeRestrictions
            // raises no change notification, so it is decided once, before any binding reads it.
            // The restriction child is still created and validated when it is hidden.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.ModbileMaintenanceEQCompatibility) 
                || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowEquipmentTypeRestrictions = true;                
            }

        }        

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Alternate Phone Number.
        /// </summary>
        public string AlternatePhoneNumber
        {
            get { return _alternatePhoneNumber; }
            set
            {
                // Each string property here follows this pattern: the field changes and
                // PropertyChanged fires only when the new value differs by ordinal string
                // comparison. Re-assigning the same text raises nothing.
                if (AlternatePhoneNumber != value)
                {
                    _alternatePhoneNumber = value;
                    OnPropertyChanged("AlternatePhoneNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Fax Number.
        /// </summary>
        public string FaxNumber
        {
            get { return _faxNumber; }
            set
            {
                if (FaxNumber != value)
                {
                    _faxNumber = value;
                    OnPropertyChanged("FaxNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the Station Number.
        /// </summary>
        public string StoreNumber
        {
            get { return _storeNumber; }
            set
            {
                if (StoreNumber != value)
                {
                    _storeNumber = value;
                    OnPropertyChanged("StoreNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the Standard Instructions.
        /// </summary>
        public string StandardInstructions
        {
            get { return _standardInstructions; }
            set
            {
                if (StandardInstructions != value)
                {
                    _standardInstructions = value;
                    OnPropertyChanged("StandardInstructions");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the Contact First Name.
        /// </summary>
        public string ContactFirstName
        {
            get { return _contactFirstName; }
            set
            {
                if (ContactFirstName != value)
                {
                    _contactFirstName = value;
                    OnPropertyChanged("ContactFirstName");
                }
            }
            
        }

        /// <summary>
        /// Gets or sets the Contact Last Name.
        /// </summary>
        public string ContactLastName
        {
            get { return _contactLastName; }
            set
            {
                if (ContactLastName != value)
                {
                    _contactLastName = value;
                    OnPropertyChanged("ContactLastName");
                }
            }
            
        }

        /// <summary>
        /// Gets or sets the Contact Middle Name.
        /// </summary>
        public string ContactMiddleName
        {
            get { return _contactMiddleName; }
            set
            {
                if (ContactMiddleName != value)
                {
                    _contactMiddleName = value;
                    OnPropertyChanged("ContactMiddleName");
                }
            }
            
        }
        
        /// <summary>
        /// Assigning a non-null account also refreshes the lookup text from the account's ToString.
        /// It writes the field directly, so AccountLookupText raises no change notification.
        /// Assigning null leaves the old lookup text in place.
        /// </summary>
        public Account Account
        {
            get { return _account; }
            set
            {
                if (Account != value)
                {
                    _account = value;
                    OnPropertyChanged("Account");
                }
                
                if(value != null)
                {
                    _accountLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Alternate Contact First Name.
        /// </summary>
        public string AlternateContactFirstName
        {
            get { return _alternateContactFirstName; }
            set
            {
                if (AlternateContactFirstName != value)
                {
                    _alternateContactFirstName = value;
                    OnPropertyChanged("AlternateContactFirstName");
                }
            }
            
        }

        /// <summary>
        /// Gets or sets the Alternate Contact Last Name.
        /// </summary>
        public string AlternateContactLastName
        {
            get { return _alternateContactLastName; }
            set
            {
                if (AlternateContactLastName != value)
                {
                    _alternateContactLastName = value;
                    OnPropertyChanged("AlternateContactLastName");
                }
            }
            
        }

        /// <summary>
        /// Gets or sets the Alternate Contact Middle Name.
        /// </summary>
        public string AlternateContactMiddleName
        {
            get { return _alternateContactMiddleName; }
            set
            {
                if (AlternateContactMiddleName != value)
                {
                    _alternateContactMiddleName = value;
                    OnPropertyChanged("AlternateContactMiddleName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the AccountLookupText .
        /// </summary>
        public string AccountLookupText
        {
            get { return _accountLookupText; }
            set
            {
                if (_accountLookupText != value)
                {
                    _accountLookupText = value;
                    OnPropertyChanged("AccountLookupText");
                }
            }

        }

        /// <summary>
        /// Gets or sets the Zone.
        /// </summary>
        public string Zone
        {
            get { return _zone; }
            set
            {
                if (_zone != value)
                {
                    _zone = value;
                    OnPropertyChanged("Zone");
                }
            }
        }

        /// <summary>
        /// Gets or sets if HOS EnableYardMove Is GeoFenece.
        /// </summary>
        public bool HosEnableYardMoveIsGeoFence
        {
            get => _hosEnableYardMoveIsGeoFence;
            set
            {
                // Unlike the string properties, this setter raises PropertyChanged on every
                // assignment, even when the value is unchanged.
                _hosEnableYardMoveIsGeoFence = value;
                OnPropertyChanged("HosEnableYardMoveIsGeoFence");
            }
        }

        /// <summary>
        /// Gets show Enable Yard Move.
        /// </summary>
        public bool ShowEnableYardMove
        {
            get
            {
                // Resolved from the container on every read, so the result follows whatever
                // UserSession the container returns at that moment. It is true only for OnPrem or
                // OnCore and false for any other host mode.
                var userSession = _container.Resolve<UserSession>();                
                if (userSession.ComplianceDefaultHostMode == DefaultHostMode.OnPrem || userSession.ComplianceDefaultHostMode == DefaultHostMode.OnCore)
                    return true;
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region Properties

        public INullableQuantitiesViewModel BulkThresholdViewModel { get; set; }
        public EquipmentTypeRestrictionViewModel EquipmentTypeRestrictionViewModel { get; set; }
        public bool ShowEquipmentTypeRestrictions { get; set; }

        #endregion
      
        #region Methods
        /// <summary>
        /// Runs the checks in a fixed order and returns the first failure, so one message is
        /// reported at a time. The order is alternate phone, fax, standard instructions, contact
        /// names (first, middle, last), alternate contact names, the equipment-type restriction
        /// child, the bulk threshold child, the account lookup, and finally the base checks.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = Location.AlternatePhoneNumberValidator.Validate(AlternatePhoneNumber, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            result = Location.FaxNumberValidator.Validate(FaxNumber, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            result = Location.StandardInstructionsValidator.Validate(StandardInstructions, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Location.ContactFirstValidator.Validate(ContactFirstName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Location.ContactMiddleValidator.Validate(ContactMiddleName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Location.ContactLastValidator.Validate(ContactLastName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Location.AlternateContactFirstValidator.Validate(AlternateContactFirstName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Location.AlternateContactMiddleValidator.Validate(AlternateContactMiddleName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            result = Location.AlternateContactLastValidator.Validate(AlternateContactLastName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            result = EquipmentTypeRestrictionViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = BulkThresholdViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            // Catches lookup text that never resolved to an Account. For example, Account null
            // with lookup text "ACME" fails, while Account null with empty text passes this check.
            if (Account == null && !string.IsNullOrEmpty(AccountLookupText))
            {
                return new ValidationResult(false, String.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.AccountTitle));
            }

            return base.Validate();
        }

        /// <summary>
        /// Loads item into the view model. The existingEntities argument is not used; null is
        /// handed to the base instead. Missing Contact, AlternateContact, Address and
        /// EquipmentTypeRestriction objects are created on item itself, so loading changes the
        /// caller's item.
        /// </summary>
        public override void Populate(MaintenanceLocation item, EntityEditState editState, Collection<MaintenanceLocation> existingEntities = null)
        { 
            base.Populate(item, editState, null);

            // Only an existing entity keeps its identifier; every other edit state, such as a new
            // or cloned entity, starts with an empty identifier.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? String.Empty;
            }
            else
            { 
                Identifier = String.Empty;
            }

            Description = item.Description ?? String.Empty;

            if (item.AlternateContact == null)
            {
                item.AlternateContact = new PersonName();
            }

            AlternateContactFirstName = item.AlternateContact.First ?? String.Empty;
            AlternateContactLastName = item.AlternateContact.Last ?? String.Empty;
            AlternateContactMiddleName = item.AlternateContact.Middle ?? String.Empty;
           
            Account = item.Account;
            Zone = item.Zone; 

            HosEnableYardMoveIsGeoFence = item.HosEnableYardMoveIsGeoFence;

            if (item.Contact == null)
            {
                item.Contact = new PersonName();
            }

            ContactFirstName = item.Contact.First ?? String.Empty;
            ContactLastName = item.Contact.Last ?? String.Empty;
            ContactMiddleName = item.Contact.Middle ?? String.Empty;
            FaxNumber = item.FaxNumber ?? String.Empty;
            PhoneNumber = item.PhoneNumber ?? String.Empty;
            AlternatePhoneNumber = item.AlternatePhoneNumber ?? String.Empty;
            StandardInstructions = item.StandardInstructions ?? String.Empty;

            // _serviceRadius comes from the base and is made non-null before the radius setters
            // below run.
            if (_serviceRadius == null)
            {
                _serviceRadius = new Distance();
            }

            // When the item has no service radius, the value and unit left by any earlier Populate
            // stay as they were.
            if (item.ServiceRadius != null)
            {
                ServiceRadiusValue = item.ServiceRadius.Value;
                ServiceRadiusUnit = item.ServiceRadius.Unit;
            }

            TimeZone = item.TimeZone;
            BulkThresholdViewModel.Populate(item.BulkThreshold);
            FixedFee = item.FixedFee;
            GeocodeViewModel.Populate(item, EditState);
            if (item.Address == null)
            {
                item.Address = new Address();
            }
            AddressViewModel.Populate(item.Address);

            if (item.EquipmentTypeRestriction == null)
            {
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();
            }
            EquipmentTypeRestrictionViewModel.Populate(item.EquipmentTypeRestriction);
            
            // Cleared last, after every setter above has run, so the load itself leaves the view
            // model unchanged and not flagged for geocoding.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;

        }

        /// <summary>
        /// Copies the edited values onto item. Geocoding runs first when the address was edited and
        /// geocoding is still pending, so the geocode child is refreshed before
        /// GeocodeViewModel.Prepare writes to the item.
        /// </summary>
        public override void PrepareItem(ref MaintenanceLocation item)
        {
            if (AddressViewModel.HasUnsavedChanges && RequiresGeocoding)
            {
                GeocodeLocationCommand.Execute(null);
            }
            
            base.PrepareItem(ref item);
            
            // Always the key captured at construction, replacing whatever the item carried.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.Account = Account;
            item.HosEnableYardMoveIsGeoFence = HosEnableYardMoveIsGeoFence;
            
            // Sub-objects are created when missing so their fields can be set in place below.
            if (item.AlternateContact == null)
            {
                item.AlternateContact = new PersonName();
            }
           
            item.AlternateContact.First = AlternateContactFirstName;
            item.AlternateContact.Middle = AlternateContactMiddleName;
            item.AlternateContact.Last = AlternateContactLastName;
            
            item.Zone = Zone;            
          
            if (item.Contact == null)
            {
                item.Contact = new PersonName();
            }
            
            item.Contact.First = ContactFirstName;
            item.Contact.Middle = ContactMiddleName;
            item.Contact.Last = ContactLastName;
            
            item.FaxNumber = FaxNumber;
            item.PhoneNumber = PhoneNumber;
            item.AlternatePhoneNumber = AlternatePhoneNumber;
            
            item.StandardInstructions = StandardInstructions;
            item.TimeZone = TimeZone;
            item.BulkThreshold = BulkThresholdViewModel.Prepare();
            
            item.FixedFee = FixedFee;

            GeocodeViewModel.Prepare(item);
            
            if (item.Address == null)
            {
                item.Address = new Address();
            }
            
            AddressViewModel.Prepare(item.Address);
            if(item.EquipmentTypeRestriction == null)
            {
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();
            }
            // Passed by ref through a local. Changes made to the existing object reach item, but a
            // new object assigned through the ref would only replace the local.
            EquipmentTypeRestriction entity = item.EquipmentTypeRestriction;
            EquipmentTypeRestrictionViewModel.PrepareItem(ref entity);        
            
            // Cleared so the view model reads as saved; geocoding is not requested again until
            // something sets RequiresGeocoding.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }
        #endregion

    }
}
