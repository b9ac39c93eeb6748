/*
 * Shared base for location editing view models. It holds identifier, description, service radius,
 * fixed fee, phone, time zone, extra travel time and location category as change-notifying
 * properties, validates them, and coordinates regeocoding through the RequiresGeocoding flag.
 * Description and address changes set the flag; a finished geocode or a declined regeocode prompt
 * clears it. The constructor does nothing, so derived classes must do the setup. They assign
 * _logger and _userMessageService, call InitializeCommands, set AddressViewModel and
 * GeocodeViewModel, create _serviceRadius, and subscribe the address and geocode handlers.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class LocationBaseViewModel<T>
        :
        EntityViewModel<T> where T : Location

    {
        public LocationBaseViewModel()
        {
        }

        /// <summary>
        /// The identifier properity.
        /// </summary>
        public string Identifier
        {
            set
            {
                if (Identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
            get
            {
                return _identifier;
            }
        }

        /// <summary>
        /// The description property.
        /// </summary>
        public string Description
        {
            set
            {
                // The flag is set on every actual change, including changes made while populating,
                // which is why the derived Populate clears it at the end.
                if (Description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                    // if this changes, the value has changed. We need to re-geocode. 
                    this.RequiresGeocoding = true;
                }
            }
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// Sets the Radius value
        /// </summary>
        public double ServiceRadiusValue
        {
            set
            {
                // Both radius properties read and write the shared _serviceRadius object, so it
                // must exist before either one is read or set. The comparison here already
                // dereferences it.
                if (ServiceRadiusValue != value)
                {
                    _serviceRadius.Value = value;
                    OnPropertyChanged("ServiceRadiusValue");
                }
            }
            get
            {
                return _serviceRadius.Value;
            }
        }

        /// <summary>
        /// Sets the Radius unit.
        /// </summary>
        public DistanceUnit ServiceRadiusUnit
        {
            set
            {
                if (ServiceRadiusUnit != value)
                {
                    _serviceRadius.Unit = value;
                    OnPropertyChanged("ServiceRadiusUnit");
                }
            }
            get
            {
                return _serviceRadius.Unit;
            }
        }

        /// <summary>
        /// F I X E D -- F E E 
        /// </summary>
        public double FixedFee
        {
            set
            {
                if (FixedFee != value)
                {
                    _fixedFee = value;
                    OnPropertyChanged("FixedFee");
                }
            }
            get
            {
                return _fixedFee;
            }
        }

        /// <summary>
        /// P H O N E -- N U M B E R  
        /// </summary>
        public string PhoneNumber
        {
            set
            {
                if (PhoneNumber != value)
                {
                    _phoneNumber = value;
                    OnPropertyChanged("PhoneNumber");
                }
            }
            get
            {
                return _phoneNumber;
            }
        }


        /// <summary>
        /// Used to determine if the geocode button should be enabled
        /// </summary>
        public bool RequiresGeocoding { set; get; }

        /// <summary>
        /// Reference to the child viewmodel
        /// </summary>
        public IAddressViewModel AddressViewModel { set; get; }

        /// <summary>
        /// Reference to the child viewmodel
        /// </summary>
        public Interfaces.IGeocodeViewModel GeocodeViewModel { set; get; }

        /// <summary>
        /// Command that provides the ability to Geocode a location based on
        /// the name and address.
        /// </summary>
        public ICommand GeocodeLocationCommand { protected set; get; }


        /// <summary>
        /// The timezone the location resides in.
        /// </summary>
        public WorldTimeZone TimeZone
        {
            get
            {
                return _timeZone;
            }

            set
            {
                if (TimeZone != value)
                {
                    _timeZone = value;
                    OnPropertyChanged("TimeZone");
                }
            }
        }

        /// <summary>
        /// The Additional Fixed Travel Time that is added when arriving and leaving this location. 
        /// </summary>
        public TimeSpan AdditionalFixedTravelTime
        {
            get
            {
                return _additionalFixedTravelTime;
            }
            set
            {
                if (_additionalFixedTravelTime != value)
                {
                    _additionalFixedTravelTime = value;
                    OnPropertyChanged("AdditionalFixedTravelTime");
                }
            }
        }

        public LocationCategory LocationCategory
        {
            get
            {
                return this._locationCategory;
            }

            set
            {
                // Follows the same pattern as the account lookup: a non-null category replaces the
                // lookup text with its ToString without notifying. Null leaves the typed text in
                // place, and Validate then reports it as an unresolved category.
                if (LocationCategory != value)
                {
                    this._locationCategory = value;
                    OnPropertyChanged("LocationCategory");
                }

                if (value != null)
                {
                    this._locationCategoryLookupText = value.ToString();
                }
            }
        }

        public string LocationCategoryLookupText
        {
            set
            {
                if (_locationCategoryLookupText != value)
                {
                    _locationCategoryLookupText = value;
                    OnPropertyChanged("LocationCategoryLookupText");
                }
            }
            get
            {
               return _locationCategoryLookupText;
            }
        }

        /// <summary>
        /// Resets the View-Model to the specified value.
        /// </summary>
        /// <param name="item">The item.</param>
        public override void Populate(T item, EntityEditState editState, Collection<T> existingEntities = null)
        {
            // The category is set before the base populate runs; existingEntities is not passed
            // on.
            LocationCategory = item.LocationCategory;
            base.Populate(item, editState, null);
        }

        public override void PrepareItem(ref T item)
        {
            // The category is written before the base PrepareItem runs.
            item.LocationCategory = LocationCategory;
            base.PrepareItem(ref item);
        }

        /// <summary>
        /// Validates the entire view.
        /// </summary>
        public override ValidationResult Validate()
        {
            // Checks run in this order: identifier, description, fixed fee, phone number,
            // category, geocode child, address child, unresolved category text, and then the
            // EntityViewModel base. The first failure is returned. Both child view models must be
            // set, or the call throws.
            ValidationResult validationResult = Location.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.FixedFeeValidator.Validate(FixedFee, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.PhoneNumberValidator.Validate(PhoneNumber, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = Location.LocationCategoryValidator.Validate(LocationCategory, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = this.GeocodeViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = this.AddressViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // Text was typed into the category lookup but no category was chosen.
            if (this.LocationCategory == null && !String.IsNullOrEmpty(LocationCategoryLookupText))
            {
                return new ValidationResult(false, string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.LocationCategoryTitle));
            }

            return base.Validate();
        }

        protected static bool GetSavePermission()
        {
            // Permission depends on the entity type T and not on the instance, so every view model
            // for the same location type gets the same answer.
            return UserPermissions.Current.CanSave(typeof(T));
        }

        protected void InitializeCommands()
        {
            // _logger must already be assigned here. The can-execute check looks only at save
            // permission; the RequiresGeocoding check happens inside the execute method.
            GeocodeLocationCommand = new DelegateCommandEx(GeocodeLocationExecute, CanGeocodeLocationExecute, _logger, true);
        }

        /// <summary>
        /// Used to notify the regeocoding button is need due to a site name change.
        /// </summary>
        protected void TestDescription_PlaceNameChanged(object sender, EventArgs e)
        {
            RequiresGeocoding = true;
        }

        /// <summary>
        /// Subscribed by derived classes to the address child's AddressChanged event.
        /// </summary>
        protected void AddressViewModel_AddressChanged(object sender, EventArgs e)
        {
            RequiresGeocoding = true;
        }

        /// <summary>
        /// Subscribed by derived classes to the geocode child's GeocodeChanged event.
        /// </summary>
        protected void GeocodeViewModel_GeocodeChanged(object sender, EventArgs e)
        {
            // Reset the flag to false since we have re-geocoded
            RequiresGeocoding = false;
            // Force an ON PROPERTY Changed so this view model is marked as changed
            OnPropertyChanged("GeocodeViewModel");
        }

        #region Commands

        /// <summary>
        /// Does nothing unless RequiresGeocoding is set. Otherwise it asks the user. Answering No
        /// clears the flag and runs no geocode. Answering Yes runs the geocode child's own command
        /// with this view model as the parameter and then clears the flag. Trace: the user edits
        /// the street, the flag becomes true, PrepareItem calls this on save, the user answers Yes,
        /// and the geocode child runs.
        /// </summary>
        private void GeocodeLocationExecute(object obj)
        {
            if (RequiresGeocoding)
            {
                if (_userMessageService.AskQuestion(
                       Resources.ProjectResources.DoYouWishToRegeocodeLocationMessage,
                       "",
                       MessageBoxButton.YesNo,
                       null,
                       null,
                       MessageBoxImage.Question)
                       == MessageBoxResult.No)
                {
                    RequiresGeocoding = false;
                    return;
                }

                this.GeocodeViewModel.GeocodeLocationCommand.Execute(this);
                RequiresGeocoding = false;
            }
        }

        private bool CanGeocodeLocationExecute(object obj)
        {
            return GetSavePermission();
        }
        #endregion



        #region Private Varialbes

        private string _identifier;
        private string _description;
        /// <summary>
        /// Protected so that a derived Populate can create it; it is null until then.
        /// </summary>
        protected Distance _serviceRadius;
        private double _fixedFee;
        private string _phoneNumber;
        private WorldTimeZone _timeZone;
        private TimeSpan _additionalFixedTravelTime;
        private LocationCategory _locationCategory;

        /// <summary>
        /// Starts empty rather than null so the unresolved-category check passes until text is
        /// typed.
        /// </summary>
        private string _locationCategoryLookupText = string.Empty;

        #endregion

        #region Protected Variables
        /// <summary>
        /// Assigned by derived constructors and needed before InitializeCommands and the geocode
        /// command are used.
        /// </summary>
        protected ICustomLogger _logger;
        protected IUserMessageService _userMessageService;
        #endregion


    }
}
