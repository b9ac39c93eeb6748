/*
 * Edits a layover location entity. Populate copies the entity's fields into bindable properties,
 * Validate checks them, and PrepareItem writes them back, adding to the shared location fields in
 * LocationBaseViewModel. The constructor wires child view models for delivery days, open/close
 * times, equipment type restrictions, address and geocode, and registers each one with AddChild.
 * It gives the open/close list and the geocode child the current save permission. Address edits
 * set RequiresGeocoding and a finished geocode clears it, so PrepareItem can offer a regeocode
 * before saving. Populate and PrepareItem both end by clearing RequiresGeocoding and
 * HasUnsavedChanges.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.TimeZone;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class LayoverLocationViewModel
       : LocationBaseViewModel<LayoverLocation>
    {
        public LayoverLocationViewModel(SingleRegionContext regionContext,
                                        IUserMessageService userMessageService,
            Common.Foundation.Interfaces.ICustomLogger logger,
            IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
            IEntityDetailListViewModel<LayoverLocationOpenCloseDetail> openCloseDetailListViewModel,
            Common.Core.Interfaces.IEntityCache<EquipmentType> equipmentTypeCache,
            IEntityChildrenViewModel<EquipmentType> entityChildrenViewModel,
            IAddressViewModel addressViewModel,
            Interfaces.IGeocodeViewModel geocodeViewModel
            )
        {
            _regionContext = regionContext;
            // The business unit key is read once here and written onto every item in PrepareItem.
            // A location prepared by this view model therefore gets the unit that was active at
            // construction.
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            _userMessageService = userMessageService;
            _logger = logger;
            _logger.SetLoggerName(GetType());

            // InitializeCommands passes _logger into the geocode command, so it has to run after
            // _logger is assigned above; called earlier, the command would receive a null logger.
            InitializeCommands();

            DeliveryDaysViewModel = daysOfTheWeekViewModel;
            AddChild(daysOfTheWeekViewModel);

            OpenCloseDetailListViewModel = openCloseDetailListViewModel;
            // Permission is checked once, at construction, for the LayoverLocation type and is not
            // pushed to the child again later.
            OpenCloseDetailListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(OpenCloseDetailListViewModel);

            this.EquipmentTypeRestrictionViewModel = new EquipmentTypeRestrictionViewModel(equipmentTypeCache, entityChildrenViewModel);
            AddChild(this.EquipmentTypeRestrictionViewModel);

            AddressViewModel = addressViewModel;
            // Any address edit marks the location as needing regeocoding through the base class
            // handler.
            AddressViewModel.AddressChanged += AddressViewModel_AddressChanged;
            AddChild(addressViewModel);

            this.GeocodeViewModel = geocodeViewModel;
            this.GeocodeViewModel.HasSavePermission = GetSavePermission();
            // A completed geocode clears RequiresGeocoding and raises a change notification for
            // GeocodeViewModel.
            this.GeocodeViewModel.GeocodeChanged += GeocodeViewModel_GeocodeChanged;
            AddChild(geocodeViewModel);

            // Restrictions are shown when the equipment type restriction feature is purchased or
            // when the setting to show purchasable features is on. Otherwise the property keeps
            // its default of false.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.EquipmentTypeRestrictions)
                || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowEquipmentTypeRestrictions = true;
            }
        }

        #region Public Properties

        /// <summary>
        /// Unlike the other properties, this setter raises PropertyChanged even when the same color
        /// is assigned again.
        /// </summary>
        public Color Color
        {
            set
            {
                _color = value;
                OnPropertyChanged("Color");
            }
            get
            {
                return _color;
            }
        }

        public string ContactFirstName
        {
            set
            {
                // The contact name setters store and notify only on an actual change, using
                // ordinal string comparison, so repopulating with identical text raises nothing.
                if (ContactFirstName != value)
                {
                    _contactFirstName = value;
                    OnPropertyChanged("ContactFirstName");
                }
            }
            get
            {
                return _contactFirstName;
            }
        }

        public string ContactLastName
        {
            set
            {
                if (ContactLastName != value)
                {
                    _contactLastName = value;
                    OnPropertyChanged("ContactLastName");
                }
            }
            get
            {
                return _contactLastName;
            }
        }

        public string ContactMiddleName
        {
            set
            {
                if (ContactMiddleName != value)
                {
                    _contactMiddleName = value;
                    OnPropertyChanged("ContactMiddleName");
                }
            }
            get
            {
                return _contactMiddleName;
            }
        }

        public string AlternateContactFirstName
        {
            set
            {
                if (AlternateContactFirstName != value)
                {
                    _alternateContactFirstName = value;
                    OnPropertyChanged("AlternateContactFirstName");
                }
            }
            get
            {
                return _alternateContactFirstName;
            }
        }

        public string AlternateContactLastName
        {
            set
            {
                if (AlternateContactLastName != value)
                {
                    _alternateContactLastName = value;
                    OnPropertyChanged("AlternateContactLastName");
                }
            }
            get
            {
                return _alternateContactLastName;
            }
        }

        public string AlternateContactMiddleName
        {
            set
            {
                if (AlternateContactMiddleName != value)
                {
                    _alternateContactMiddleName = value;
                    OnPropertyChanged("AlternateContactMiddleName");
                }
            }
            get
            {
                return _alternateContactMiddleName;
            }
        }

        /// <summary>
        /// A non-null account also overwrites the lookup text with the account's ToString, and
        /// AccountLookupText raises no change event for it. Assigning null leaves the typed lookup
        /// text as it was. Validate relies on this pairing: a null account with non-empty text
        /// means typed text never resolved to an account.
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
        /// Holds the text typed into the account lookup. Because it starts empty, an untouched
        /// lookup passes validation.
        /// </summary>
        public string AccountLookupText
        {
            set
            {
                if (_accountLookupText != value)
                {
                    _accountLookupText = value;
                    OnPropertyChanged("AccountLookupText");
                }
            }
            get
            {
                return _accountLookupText;
            }
        }

        public string StandardInstructions
        {
            set
            {
                if (StandardInstructions != value)
                {
                    _standardInstructions = value;
                    OnPropertyChanged("StandardInstructions");
                }
            }
            get
            {
                return _standardInstructions;
            }
        }

        public IEntityDetailListViewModel<LayoverLocationServiceTimeDetail> ServiceTimeOverrideDetailsListViewModel
        {
            get; private set;
        }

        public EquipmentTypeRestrictionViewModel EquipmentTypeRestrictionViewModel
        {
            set; get;
        }

        public IDaysOfTheWeekViewModel DeliveryDaysViewModel
        {
            set; get;
        }

        public IEntityDetailListViewModel<LayoverLocationOpenCloseDetail> OpenCloseDetailListViewModel
        {
            private set; get;
        }

        /// <summary>
        /// Property for view element to show
        /// </summary>
        public bool ShowEquipmentTypeRestrictions { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the first failing check in a fixed order: the contact names, then the alternate
        /// contact names, standard instructions, the equipment type restriction child, and the
        /// unresolved account lookup. Only after all of these do the shared location checks in
        /// LocationBaseViewModel run. With both a bad contact first name and a bad identifier, the
        /// contact error is the one reported.
        /// </summary>
        public override ValidationResult Validate()
        {
            var validationResult = LayoverLocation.ContactFirstValidator.Validate(ContactFirstName, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = LayoverLocation.ContactMiddleValidator.Validate(ContactMiddleName, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = LayoverLocation.ContactLastValidator.Validate(ContactLastName, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = LayoverLocation.AlternateContactFirstValidator.Validate(AlternateContactFirstName, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = LayoverLocation.AlternateContactMiddleValidator.Validate(AlternateContactMiddleName, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = LayoverLocation.AlternateContactLastValidator.Validate(AlternateContactLastName, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.StandardInstructionsValidator.Validate(StandardInstructions, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = this.EquipmentTypeRestrictionViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // For example, the user typed "abc" in the account lookup but picked no match. This is
            // reported as an invalid Account instead of the item being saved with no account.
            if (Account == null && !string.IsNullOrEmpty(AccountLookupText))
            {
                return new ValidationResult(false, string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.AccountTitle));
            }

            return base.Validate();
        }

        /// <summary>
        /// Runs the base Populate first, which sets LocationCategory, and then loads each field
        /// from the item; existingEntities is not passed on. The item itself is changed: a null
        /// Contact, AlternateContact, Address or EquipmentTypeRestriction is replaced on the entity
        /// with a new empty object, so each child always receives a non-null object.
        /// </summary>
        public override void Populate(LayoverLocation item, EntityEditState editState, Collection<LayoverLocation> existingEntities = null)
        {
            base.Populate(item, editState, null);


            // Only existing entities keep their identifier. Every other edit state starts blank,
            // so a new entry has to be given its own identifier.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;

            Account = item.Account;

            // An item without a color gets a randomly chosen one, so the editor never shows an
            // empty color.
            Color = item.Color ?? Color.ChooseRandomColor(null);

            TimeZone = item.TimeZone;

            if (item.Contact == null)
            {
                item.Contact = new PersonName();
            }
            ContactFirstName = item.Contact.First ?? string.Empty;
            ContactLastName = item.Contact.Last ?? string.Empty;
            ContactMiddleName = item.Contact.Middle ?? string.Empty;

            if (item.AlternateContact == null)
            {
                item.AlternateContact = new PersonName();
            }
            AlternateContactFirstName = item.AlternateContact.First ?? string.Empty;
            AlternateContactLastName = item.AlternateContact.Last ?? string.Empty;
            AlternateContactMiddleName = item.AlternateContact.Middle ?? string.Empty;

            StandardInstructions = item.StandardInstructions ?? string.Empty;
            OpenCloseDetailListViewModel.Populate(item.OpenCloseTimes, EditState);

            // _serviceRadius is created on first use because ServiceRadiusValue and
            // ServiceRadiusUnit read and write through it and would throw on null. When the item
            // has no radius, the values already held in _serviceRadius are left as they are.
            if (_serviceRadius == null)
            {
                _serviceRadius = new Distance();
            }
            if (item.ServiceRadius != null)
            {
                ServiceRadiusValue = item.ServiceRadius.Value;
                ServiceRadiusUnit = item.ServiceRadius.Unit;
            }

            FixedFee = item.FixedFee;

            GeocodeViewModel.Populate(item, EditState);

            if (item.Address == null)
            {
                item.Address = new Address();
            }
            AddressViewModel.Populate(item.Address);

            PhoneNumber = item.PhoneNumber ?? string.Empty;

            if (item.EquipmentTypeRestriction == null)
            {
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();
            }
            this.EquipmentTypeRestrictionViewModel.Populate(item.EquipmentTypeRestriction);

            AdditionalFixedTravelTime = item.AdditionalFixedTravelTime;

            // These resets come last because setters above, such as Description, set
            // RequiresGeocoding to true. Clearing them afterwards makes a freshly loaded entity
            // look unchanged and not due for regeocoding.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies the edited state back into item. Address, Contact, AlternateContact and
        /// EquipmentTypeRestriction are created on the item when null before they are filled.
        /// </summary>
        public override void PrepareItem(ref LayoverLocation item)
        {
            // Check if a regeocode will be needed
            if (this.AddressViewModel.HasUnsavedChanges && this.RequiresGeocoding)
            {
                // Geocoding runs before any field is copied, so a new result is already in
                // GeocodeViewModel when its Prepare writes into the item below. The command asks
                // the user first and does nothing further if they decline.
                this.GeocodeLocationCommand.Execute(null);
            }

            // The base PrepareItem writes LocationCategory before the fields below are set.
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = this._businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.Color = Color;
            item.StandardInstructions = StandardInstructions;
            item.TimeZone = TimeZone;
            item.FixedFee = FixedFee;

            this.GeocodeViewModel.Prepare(item);

            if (item.Address == null)
            {
                item.Address = new Address();
            }
            AddressViewModel.Prepare(item.Address);

            if (item.Contact == null)
            {
                item.Contact = new PersonName();
            }
            item.Contact.First = ContactFirstName;
            item.Contact.Middle = ContactMiddleName;
            item.Contact.Last = ContactLastName;

            if (item.AlternateContact == null)
            {
                item.AlternateContact = new PersonName();
            }
            item.AlternateContact.First = AlternateContactFirstName;
            item.AlternateContact.Middle = AlternateContactMiddleName;
            item.AlternateContact.Last = AlternateContactLastName;

            item.PhoneNumber = PhoneNumber;

            item.Account = Account;

            // A new array is built from the list child's current items, so later adds or removals
            // in the child do not change the item's array. The detail objects inside it are the
            // same instances.
            item.OpenCloseTimes = new List<LayoverLocationOpenCloseDetail>(OpenCloseDetailListViewModel.Items).ToArray();

            if (item.EquipmentTypeRestriction == null)
            {
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();
            }
            // The restriction goes through a local because a property cannot be passed by ref. The
            // child fills in the object the item already references.
            var et = item.EquipmentTypeRestriction;
            this.EquipmentTypeRestrictionViewModel.PrepareItem(ref et);
            item.AdditionalFixedTravelTime = AdditionalFixedTravelTime;

            // Cleared after writing back so that the state just prepared counts as saved.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }

        #endregion


        #region Private Variables

        private SingleRegionContext _regionContext;
        /// <summary>
        /// Copied from the region context at construction and written to each prepared item.
        /// </summary>
        private long _businessUnitEntityKey;

        private Account _account;
        private Color _color;

        private string _contactFirstName;
        private string _contactLastName;
        private string _contactMiddleName;

        private string _alternateContactFirstName;
        private string _alternateContactLastName;
        private string _alternateContactMiddleName;

        private string _standardInstructions;

        /// <summary>
        /// Starts empty rather than null so the unresolved-account check in Validate passes until
        /// text is typed.
        /// </summary>
        private string _accountLookupText = string.Empty;

        #endregion
    }
}
