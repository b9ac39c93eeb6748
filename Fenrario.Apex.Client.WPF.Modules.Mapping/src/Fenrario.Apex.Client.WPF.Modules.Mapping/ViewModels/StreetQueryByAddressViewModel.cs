/*
 * Backs an address-based street search form. House number and street parts live here, and locality
 * fields live in a child locality view model. The search command validates them and raises
 * StreetQueryByAddressRequested with the built criteria, the result cap and the map-view flag.
 * Blank street and locality parts become a "*" wildcard, and the country comes from this form or
 * else from the business unit's default. The constructor stores its collaborators and registers
 * the locality view model as a child before creating the commands and calling Populate, which
 * reads both. Clearing empties only the text fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    public class StreetQueryByAddressViewModel : EditableViewModel
    {
        #region Constructor

        public StreetQueryByAddressViewModel(ILocalityViewModel localityViewModel, ICustomLogger customLogger, SingleRegionContext regionContext)
        {
            _customLogger = customLogger;
            _regionContext = regionContext;

            LocalityViewModel = localityViewModel;
            AddChild(localityViewModel);

            InitializeCommands();
            // Populate must come after the assignments above, since it reads _regionContext and
            // LocalityViewModel.
            Populate();
        }
        #endregion

        public event EventHandler<StreetQuerybyAddressEventArgs> StreetQueryByAddressRequested;

        #region Public methods and properties

        /// <summary>
        /// Checks run in order: the locality view model's own validation, then the required-fields
        /// rule, then base validation. Example: LimitToMapView false, street name "Main", and
        /// AdminDivision1, AdminDivision3 and PostalCode all blank fails with the city/state/zip
        /// message. If the street name is blank too, the failure carries an empty message.
        /// </summary>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            var localityValidation = LocalityViewModel.Validate();
            if (!localityValidation.IsValid)
            {
                return localityValidation;
            }

            var isStreetNameEmpty = string.IsNullOrWhiteSpace(StreetName);
            // The locality counts as empty only when all three of these are blank; AdminDivision2
            // is not considered.
            var isLocalityNameEmpty = string.IsNullOrWhiteSpace(LocalityViewModel.AdminDivision1)
                                      && string.IsNullOrWhiteSpace(LocalityViewModel.AdminDivision3)
                                      && string.IsNullOrWhiteSpace(LocalityViewModel.PostalCode);

            // When the search is limited to the map view, neither a street name nor a locality is
            // required.
            if ((!LimitToMapView) && (isStreetNameEmpty | isLocalityNameEmpty))
            {
                string parameterName = string.Empty;

                if (!isStreetNameEmpty)
                {
                    parameterName = Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Resources.StreetQueryByAddressView.CityStateZipRequiredMsg;
                }

                return new ValidationResult(false, parameterName);
            }
            return base.Validate();
        }

        public ILocalityViewModel LocalityViewModel { get; private set; }

        public ICommand StreetQueryByAddressCommand { get; private set; }

        public ICommand ClearCriteriaCommand { get; private set; }

        public string HouseNumber
        {
            get { return _houseNumber; }
            set
            {
                if (_houseNumber != value)
                {
                    _houseNumber = value;
                    OnPropertyChanged("HouseNumber");
                }
            }
        }

        public string StreetPrefix
        {
            get { return _streetPrefix; }
            set
            {
                if (_streetPrefix != value)
                {
                    _streetPrefix = value;
                    OnPropertyChanged("StreetPrefix");
                }
            }
        }

        public String StreetName
        {
            get { return _streetName; }
            set
            {
                if (_streetName != value)
                {
                    _streetName = value;
                    OnPropertyChanged("StreetName");
                }
            }
        }

        public String StreetType
        {
            get { return _streetType; }
            set
            {
                if (_streetType != value)
                {
                    _streetType = value;
                    OnPropertyChanged("StreetType");
                }
            }
        }

        public string StreetSuffix 
        {
            get { return _streetSuffix; }
            set
            {
                if (_streetSuffix != value)
                {
                    _streetSuffix = value;
                    OnPropertyChanged("StreetSuffix");
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification; the Country setter sets it and the
        /// search reads it.
        /// </summary>
        public String CountryISO3Abbr{get;set;}

        public Country Country 
        {
            get
            {
                return _country;
            }
            set
            {
                // A non-null country is expected, because its ISO3Abbr is read right after
                // assignment.
                if (Country != value)
                {
                    _country = value;
                    CountryISO3Abbr = _country.ISO3Abbr;
                }
            }
        }

        /// <summary>
        /// No change notification; Populate starts it at 100.
        /// </summary>
        public int MaxResults { get; set; }

        public List<int> MaxResultsOptions { get; set; }

        public bool LimitToMapView
        {
            get { return _limitToMapView; }
            set
            {
                if (_limitToMapView != value)
                {
                    _limitToMapView = value;
                    OnPropertyChanged("LimitToMapView");
                }
            }
        }

        #endregion

        #region Private methods and properties

        /// <summary>
        /// Sets the starting state from the business unit's default country. The locality view
        /// model is seeded with only that country's ISO3 code, the search is limited to the map
        /// view, and results are capped at 100 from the choices 100 to 400. HasUnsavedChanges is
        /// set to false last, so CanClearFieldsExecute returns false right after construction.
        /// </summary>
        private void Populate()
        {
            Country = _regionContext.BusinessUnit.DefaultCountry;

            var locality = new Locality { CountryISO3Abbr = Country.ISO3Abbr };
            LocalityViewModel.Populate(locality);

            LimitToMapView = true;
            MaxResultsOptions = new List<int>() { 100, 200, 300, 400 };
            MaxResults = 100; 

            HasUnsavedChanges = false;
        }

        private void InitializeCommands()
        {
            // The search command requires IsValid, and the clear command requires
            // HasUnsavedChanges.
            StreetQueryByAddressCommand = new DelegateCommandEx(StreetQueryByAddressExecute, CanStreetQueryByAddressExecute, _customLogger, true);
            ClearCriteriaCommand = new DelegateCommandEx(ClearFieldsExecute, CanClearFieldsExecute, _customLogger, true);
        }

        private void StreetQueryByAddressExecute()
        {
            // Validate runs again here even though the can-execute check used IsValid; with no
            // handler attached, nothing is built or raised.
            if (Validate().IsValid && StreetQueryByAddressRequested != null)
            {
                var networkStreet = new NetworkStreet();
                networkStreet.RouteDirection = CompassDirection.Unknown;
                networkStreet.RouteDirectionSpecified = false;

                // Each street part that is null or empty becomes the wildcard; IsNullOrEmpty lets
                // a whitespace-only part through unchanged. Example: StreetName "Main" with the
                // others empty gives Name "Main" and "*" for Prefix, Postfix and Type.
                networkStreet.Name = !string.IsNullOrEmpty(StreetName) ? StreetName : _defaultSearchValue;

                networkStreet.Prefix = !string.IsNullOrEmpty(StreetPrefix) ? StreetPrefix : _defaultSearchValue;

                networkStreet.Postfix = !string.IsNullOrEmpty(StreetSuffix) ? StreetSuffix : _defaultSearchValue;

                networkStreet.Type = !string.IsNullOrEmpty(StreetType) ? StreetType : _defaultSearchValue;

                // The locality starts as all wildcards with the default country, and form values
                // below replace wildcards one by one. AdminDivision4 and AdminDivision5 are never
                // copied from the form, so they always stay "*".
                var locality = new Locality
                {
                    AdminDivision1 = _defaultSearchValue,
                    AdminDivision2 = _defaultSearchValue,
                    AdminDivision3 = _defaultSearchValue,
                    AdminDivision4 = _defaultSearchValue,
                    AdminDivision5 = _defaultSearchValue,
                    PostalCode = _defaultSearchValue,
                    CountryISO3Abbr = _regionContext.BusinessUnit.DefaultCountry.ISO3Abbr
                };

                // The form's country code replaces the default unless it equals string.Empty; a
                // null code is not equal to string.Empty, so it is copied too.
                if (CountryISO3Abbr != string.Empty) { locality.CountryISO3Abbr = CountryISO3Abbr; }

                // Trim is called on each locality field, so these properties must be non-null
                // here. Whitespace-only input keeps the wildcard, while other input is copied
                // untrimmed.
                if (!string.IsNullOrEmpty(LocalityViewModel.AdminDivision1.Trim()))
                {
                    locality.AdminDivision1 = LocalityViewModel.AdminDivision1;
                }
                if (!string.IsNullOrEmpty(LocalityViewModel.AdminDivision2.Trim()))
                {
                    locality.AdminDivision2 = LocalityViewModel.AdminDivision2;
                }
                if (!string.IsNullOrEmpty(LocalityViewModel.AdminDivision3.Trim()))
                {
                    locality.AdminDivision3 = LocalityViewModel.AdminDivision3;
                }
                if (!string.IsNullOrEmpty(LocalityViewModel.PostalCode.Trim()))
                {
                    locality.PostalCode = LocalityViewModel.PostalCode;
                }

                // A blank or whitespace-only house number becomes an empty string rather than the
                // wildcard.
                var houseNumber = string.Empty;
                if (!string.IsNullOrEmpty(HouseNumber) && !string.IsNullOrWhiteSpace(HouseNumber))
                {
                        houseNumber = HouseNumber;
                }

                var addressCriteria = new AddressCriteria
                                   {
                                       Street = networkStreet,
                                       Locality = locality,
                                       HouseNumber = houseNumber
                                   };

                var args = new StreetQuerybyAddressEventArgs
                               {
                                   AddressCriteria = addressCriteria,
                                   MaxResults = MaxResults,
                                   LimitToMapView = LimitToMapView
                               };

                StreetQueryByAddressRequested(this, args);
            }
        }

        private bool CanStreetQueryByAddressExecute()
        {
            return IsValid;
        }

        /// <summary>
        /// Clears the street and locality text fields, but not Country, LimitToMapView or
        /// MaxResults.
        /// </summary>
        private void ClearFieldsExecute()
        {
            HouseNumber = string.Empty;
            StreetName = string.Empty; 
            StreetPrefix = string.Empty;
            StreetSuffix = string.Empty;
            StreetType = string.Empty;
            LocalityViewModel.AdminDivision1 = string.Empty;
            LocalityViewModel.AdminDivision2 = string.Empty;
            LocalityViewModel.AdminDivision3 = string.Empty;
            LocalityViewModel.AdminDivision4 = string.Empty;
            LocalityViewModel.AdminDivision5 = string.Empty;
            LocalityViewModel.PostalCode = string.Empty;
        }

        private bool CanClearFieldsExecute()
        {
            return HasUnsavedChanges;
        }

        #endregion

        #region Local variables and constants

        /// <summary>
        /// Wildcard placed in every street and locality field the user left blank.
        /// </summary>
        private const string _defaultSearchValue = "*";
        private readonly ICustomLogger _customLogger;
        private readonly SingleRegionContext _regionContext;
        private Country _country;
        private string _houseNumber;
        private string _streetPrefix;
        private string _streetName;
        private string _streetType;
        private string _streetSuffix;
        private bool _limitToMapView;
        #endregion
    }
}
