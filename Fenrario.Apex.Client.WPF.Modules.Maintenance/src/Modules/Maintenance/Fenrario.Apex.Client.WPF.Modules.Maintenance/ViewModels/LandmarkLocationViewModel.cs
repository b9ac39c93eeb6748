/*
 * Edits a landmark location entity on a WPF maintenance screen. Populate copies an entity's fields
 * into bindable properties and child view models, Validate checks the edited values, and
 * PrepareItem writes them back onto an entity for persisting. The constructor registers the
 * days-of-week, bulk threshold, address and geocode view models as children through AddChild and
 * subscribes to address and geocode change events. Validate runs its checks in a fixed order and
 * returns the first failure. Populate and PrepareItem both end by clearing RequiresGeocoding and
 * HasUnsavedChanges, so each leaves the editor with no pending changes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Commands;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Adds landmark-only fields to the shared location editor: store contacts, account, zone, fax
    /// and alternate phone, bulk threshold and instructions.
    /// </summary>
    internal class LandmarkLocationViewModel : LocationBaseViewModel<LandmarkLocation>
    {
        #region Private Variables

        /// <summary>
        /// Kept from construction; in this class it is read only in the constructor, to take the
        /// business unit key.
        /// </summary>
        private SingleRegionContext _regionContext;
        /// <summary>
        /// Captured once in the constructor. PrepareItem stamps this key on every item it prepares,
        /// whatever key the item had when it was populated.
        /// </summary>
        private long _businessUnitEntityKey;
        private string _faxNumber;
        private string _storeNumber;
        private string _standardInstructions;
        private string _contactFirstName;
        private string _contactLastName;
        private string _contactMiddleName;
        private string _alternateContactFirstName;
        private string _alternateContactLastName;
        private string _alternateContactMiddleName;
        private string _alternatePhoneNumber;
        private Account _account;
        /// <summary>
        /// Starts empty rather than null, so Validate's account check passes until some lookup text
        /// is entered.
        /// </summary>
        private string _accountLookupText = string.Empty;
        private string _zone;

        #endregion Private Variables

        #region Constructor

        public LandmarkLocationViewModel(
            SingleRegionContext regionContext,
            IUserMessageService userMessageService,
            ICustomLogger logger,
            IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
            INullableQuantitiesViewModel bulkThresholdViewModel,
            IAddressViewModel addressViewModel,
            IGeocodeViewModel geocodeViewModel)
        {
            _regionContext = regionContext;
            // Reads Value at construction, so the region context must already hold a business unit
            // key when this view model is created.
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            _userMessageService = userMessageService;
            _logger = logger;
            // Names the logger after the runtime type, so a subclass would log under its own name.
            _logger.SetLoggerName(GetType());

            InitializeCommands();
            // The days-of-week model is only registered as a child. No property here keeps it, and
            // Validate, Populate and PrepareItem never call it directly.
            AddChild(daysOfTheWeekViewModel);
            // Kept as a property because Validate, Populate and PrepareItem all call the bulk
            // threshold model directly.
            BulkThresholdViewModel = bulkThresholdViewModel;
            AddChild(bulkThresholdViewModel);
            AddressViewModel = addressViewModel;
            // The handler is attached before AddChild, so address changes raised during
            // registration are already observed.
            AddressViewModel.AddressChanged += AddressViewModel_AddressChanged;
            AddChild(addressViewModel);
            GeocodeViewModel = geocodeViewModel;
            // Save permission is read once here and is not refreshed later in this class.
            GeocodeViewModel.HasSavePermission = GetSavePermission();
            GeocodeViewModel.GeocodeChanged += GeocodeViewModel_GeocodeChanged;
            AddChild(geocodeViewModel);
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the AlternatePhoneNumber
        /// </summary>
        public string AlternatePhoneNumber
        {
            get { return _alternatePhoneNumber; }
            set
            {
                // Compared through the getter with string value equality. Assigning the same text
                // again raises no PropertyChanged, and null and empty count as different values.
                if (AlternatePhoneNumber != value)
                {
                    _alternatePhoneNumber = value;
                    this.OnPropertyChanged("AlternatePhoneNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the fax number.
        /// </summary>
        /// <value>The fax number.</value>
        public string FaxNumber
        {
            get
            {
                return _faxNumber;
            }
            set
            {
                if (FaxNumber != value)
                {
                    _faxNumber = value;
                    this.OnPropertyChanged("FaxNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the store number
        /// </summary>
        public string StoreNumber
        {
            get
            {
                return _storeNumber;
            }
            set
            {
                if (StoreNumber != value)
                {
                    _storeNumber = value;
                    this.OnPropertyChanged("StoreNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the StandardInstructions
        /// </summary>
        public string StandardInstructions
        {
            get
            {
                return _standardInstructions;
            }
            set
            {
                if (StandardInstructions != value)
                {
                    _standardInstructions = value;
                    this.OnPropertyChanged("StandardInstructions");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ContactFirstName
        /// </summary>
        public string ContactFirstName
        {
            get
            {
                return _contactFirstName;
            }
            set
            {
                if (ContactFirstName != value)
                {
                    _contactFirstName = value;
                    this.OnPropertyChanged("ContactFirstName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ContactLastName
        /// </summary>
        public string ContactLastName
        {
            get
            {
                return _contactLastName;
            }
            set
            {
                if (ContactLastName != value)
                {
                    _contactLastName = value;
                    this.OnPropertyChanged("ContactLastName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ContactMiddleName
        /// </summary>
        public string ContactMiddleName
        {
            get
            {
                return _contactMiddleName;
            }
            set
            {
                if (ContactMiddleName != value)
                {
                    _contactMiddleName = value;
                    this.OnPropertyChanged("ContactMiddleName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        /// <value>The account.</value>
        public Account Account
        {
            get
            {
                return _account;
            }
            set
            {
                if (Account != value)
                {
                    _account = value;
                    this.OnPropertyChanged("Account");
                }
                // Runs even when the account did not change, and writes the field directly, so
                // AccountLookupText raises no change notification from here. Assigning null leaves
                // the previous lookup text in place.
                if (value != null)
                {
                    _accountLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the AlternateContactFirstName
        /// </summary>
        public string AlternateContactFirstName
        {
            get
            {
                return _alternateContactFirstName;
            }
            set
            {
                if (AlternateContactFirstName != value)
                {
                    _alternateContactFirstName = value;
                    this.OnPropertyChanged("AlternateContactFirstName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the AlternateContactLastName
        /// </summary>
        public string AlternateContactLastName
        {
            get
            {
                return _alternateContactLastName;
            }
            set
            {
                if (AlternateContactLastName != value)
                {
                    _alternateContactLastName = value;
                    this.OnPropertyChanged("AlternateContactLastName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the AlternateContactMiddleName
        /// </summary>
        public string AlternateContactMiddleName
        {
            get
            {
                return _alternateContactMiddleName;
            }
            set
            {
                if (AlternateContactMiddleName != value)
                {
                    _alternateContactMiddleName = value;
                    this.OnPropertyChanged("AlternateContactMiddleName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the account lookup text.
        /// </summary>
        /// <value>The account lookup text.</value>
        public string AccountLookupText
        {
            get
            {
                return _accountLookupText;
            }

            set
            {
                // Compares against the backing field. The Account setter also writes that field
                // without notifying.
                if (_accountLookupText != value)
                {
                    _accountLookupText = value;
                    this.OnPropertyChanged("AccountLookupText");
                }
            }
        }

        /// <summary>
        /// Gets or sets the zone.
        /// </summary>
        /// <value>The zone.</value>
        public string Zone
        {
            get
            {
                return _zone;
            }

            set
            {
                if (_zone != value)
                {
                    _zone = value;
                    this.OnPropertyChanged("Zone");
                }
            }
        }

        /// <summary>
        /// Gets the bulk threshold View model.
        /// </summary>
        /// <value>The bulk threshold View model.</value>
        public INullableQuantitiesViewModel BulkThresholdViewModel { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>
        /// Returns validation result indicating whether entity editor has valid 
        /// data or not
        /// </returns>
        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and the first invalid result is returned, so only one
            // message is reported at a time. For example, a bad fax number hides any problem in
            // the contact names until the fax is corrected.
            ValidationResult validationResult;

            // Each field is checked with the current UI culture, so culture-sensitive rules follow
            // the user's interface language.
            validationResult = Location.AlternatePhoneNumberValidator.Validate(AlternatePhoneNumber, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.FaxNumberValidator.Validate(FaxNumber, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.StandardInstructionsValidator.Validate(StandardInstructions, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.ContactFirstValidator.Validate(ContactFirstName, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.ContactMiddleValidator.Validate(ContactMiddleName, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.ContactLastValidator.Validate(ContactLastName, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.AlternateContactFirstValidator.Validate(AlternateContactFirstName, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.AlternateContactMiddleValidator.Validate(AlternateContactMiddleName, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.AlternateContactLastValidator.Validate(AlternateContactLastName, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // The bulk threshold child is checked only after every text field has passed.
            validationResult = BulkThresholdViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // The account is optional: null with empty text passes. Typed text that never resolved
            // to an Account fails. For example, text "ABC" with Account null returns the
            // invalid-account message built from the resource format and title.
            if (Account == null && !string.IsNullOrEmpty(AccountLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.AccountTitle));
            }

            // The base checks run only when all local checks have passed.
            return base.Validate();
        }

        /// <summary>
        /// Populates the ViewModel.
        /// </summary>
        /// <param name="item">The Item.</param>
        /// <param name="editState">State of the edit.</param>
        /// <param name="existingEntities">List of existing entities.</param>
        public override void Populate(LandmarkLocation item, EntityEditState editState, Collection<LandmarkLocation> existingEntities)
        {
            // The existingEntities argument is not forwarded; the base receives null.
            base.Populate(item, editState, null);

            // Main view base
            if (editState == EntityEditState.Existing)
            {
                // Only an existing entity keeps its identifier. Every other edit state starts with
                // an empty one.
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }
            Description = item.Description ?? string.Empty;

            // Store Details
            if (item.AlternateContact == null)
            {
                // Populate changes the passed item here, giving it an empty PersonName so the name
                // reads below need no null checks.
                item.AlternateContact = new PersonName();
            }
            AlternateContactFirstName = item.AlternateContact.First ?? string.Empty;
            AlternateContactLastName = item.AlternateContact.Last ?? string.Empty;
            AlternateContactMiddleName = item.AlternateContact.Middle ?? string.Empty;
            Account = item.Account;
            // Zone is copied as-is, so unlike most text fields a null zone stays null.
            Zone = item.Zone;

            // Contact
            if (item.Contact == null)
            {
                item.Contact = new PersonName();
            }
            ContactFirstName = item.Contact.First ?? string.Empty;
            ContactLastName = item.Contact.Last ?? string.Empty;
            ContactMiddleName = item.Contact.Middle ?? string.Empty;

            FaxNumber = item.FaxNumber ?? string.Empty;
            // PhoneNumber belongs to the base location editor, but it is loaded here with the
            // other landmark fields.
            PhoneNumber = item.PhoneNumber ?? string.Empty;
            AlternatePhoneNumber = item.AlternatePhoneNumber ?? string.Empty;
            StandardInstructions = item.StandardInstructions ?? string.Empty;
            // Ensures the backing distance object exists before the radius value and unit setters
            // run.
            if (_serviceRadius == null)
            {
                _serviceRadius = new Distance();
            }
            // When the item has no service radius, the value and unit setters are not called.
            if (item.ServiceRadius != null)
            {
                ServiceRadiusValue = item.ServiceRadius.Value;
                ServiceRadiusUnit = item.ServiceRadius.Unit;
            }
            TimeZone = item.TimeZone;
            BulkThresholdViewModel.Populate(item.BulkThreshold);
            FixedFee = item.FixedFee;

            // Passes the EditState property, not the editState parameter received by this method.
            GeocodeViewModel.Populate(item, EditState);

            // As with the contacts, the item gets an empty Address in place so the address child
            // always receives an object.
            if (item.Address == null)
            {
                item.Address = new Address();
            }
            AddressViewModel.Populate(item.Address);

            // The flags are cleared last, after every setter and child Populate call above has
            // run, so a freshly loaded record starts with no pending changes and no geocode
            // request.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the item for persisting.
        /// </summary>
        /// <param name="item">Item to be edited</param>
        public override void PrepareItem(ref LandmarkLocation item)
        {
            // Make sure the geocoding information is up to date
            if (AddressViewModel.HasUnsavedChanges && RequiresGeocoding)
            {
                // Geocoding is triggered before any field is copied, and only when the address was
                // edited and geocoding is flagged. GeocodeViewModel.Prepare then writes onto the
                // item further down.
                GeocodeLocationCommand.Execute(null);
            }

            base.PrepareItem(ref item);
            // Overwrites whatever business unit the item carried with the key captured at
            // construction.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;

            // A null account is written through, which clears any account the item had.
            item.Account = Account;

            if (item.AlternateContact == null)
            {
                item.AlternateContact = new PersonName(); // Handles the null case for when all fields are blank.
            }
            // Names are copied as they stand. Values loaded by Populate were coalesced to empty
            // strings, so blanks are stored as empty, not null.
            item.AlternateContact.First = AlternateContactFirstName;
            item.AlternateContact.Middle = AlternateContactMiddleName;
            item.AlternateContact.Last = AlternateContactLastName;
            item.Zone = Zone;
            if (item.Contact == null)
            {
                item.Contact = new PersonName(); // Handles the null case for when all fields are blank.
            }

            item.Contact.First = ContactFirstName;
            item.Contact.Middle = ContactMiddleName;
            item.Contact.Last = ContactLastName;

            item.FaxNumber = FaxNumber;
            item.PhoneNumber = PhoneNumber;
            item.AlternatePhoneNumber = AlternatePhoneNumber;
            item.StandardInstructions = StandardInstructions;

            item.TimeZone = TimeZone;

            // The bulk threshold is replaced by the object the child returns, while the address
            // below is filled in place on the item's own Address.
            item.BulkThreshold = this.BulkThresholdViewModel.Prepare();
            item.FixedFee = FixedFee;
            GeocodeViewModel.Prepare(item);

            if (item.Address == null)
            {
                item.Address = new Address();
            }
            // Address fields are written into the item's existing or newly created Address
            // instance.
            AddressViewModel.Prepare(item.Address);

            // Cleared after all values are copied, so the editor reports no pending changes or
            // geocode request once the item is prepared.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }
        #endregion
    }
}
