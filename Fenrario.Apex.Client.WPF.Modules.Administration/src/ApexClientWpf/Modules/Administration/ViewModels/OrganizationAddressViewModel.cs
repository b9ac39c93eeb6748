/*
 * Keeps editable address state for an organization. Each field is bound separately. The
 * OrganizationAddress getter builds a fresh model from the fields, and its setter spreads a model
 * back onto them, resolving the country through ICountryDataService and choosing a state. Setting
 * Country derives the ISO3 abbreviation, postal code flag and label, and unless IsNullable is set,
 * the first compliance state. Populate loads an address and a region override, then clears the
 * change flag. Prepare returns the composite, and Validate runs compliance-only checks chosen by
 * the required flags.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Region;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using System.Linq;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class OrganizationAddressViewModel : EditableViewModel, Interfaces.IOrganizationAddressViewModel
    {
        private const string DefaultPostalCodeLabel = "Postal Code";
        private OverrideViewModel _regionOverrideViewModel;

        private bool _isFullAddressRequired;
        private bool _isAbbreviatedAddressRequired;
        private bool _isNullable;

        private string _address1;
        private string _address2;
        private string _state;
        private string _city;
        private Country _country;
        private string _postalCode;
        private readonly ICountryDataService _countryDataService;

        public string PostalCodeLabel { get; set; } = DefaultPostalCodeLabel;

        public OrganizationAddressViewModel(ICountryDataService countryDataService)
        {
            _countryDataService = countryDataService;
        }

        public string Address1
        {
            get => _address1;

            set
            {
                if (Address1 != value)
                {
                    _address1 = value;
                    OnPropertyChanged(nameof(Address1));

                    // The composite OrganizationAddress change is raised only once
                    // RegionOverrideViewModel exists. Field updates during the first Populate
                    // therefore announce only the field itself.
                    if (RegionOverrideViewModel != null)
                        OnPropertyChanged(nameof(OrganizationAddress));
                }
            }
        }

        public string Address2
        {
            get => _address2;

            set
            {
                if (_address2 != value)
                {
                    _address2 = value;
                    OnPropertyChanged(nameof(Address2));

                    if (RegionOverrideViewModel != null)
                        OnPropertyChanged(nameof(OrganizationAddress));
                }
            }
        }

        public string State
        {
            get => _state;

            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged(nameof(State));

                    if (RegionOverrideViewModel != null)
                        OnPropertyChanged(nameof(OrganizationAddress));
                }
            }
        }

        public string City
        {
            get => _city;

            set
            {
                if (_city != value)
                {
                    _city = value;
                    OnPropertyChanged(nameof(City));

                    if (RegionOverrideViewModel != null)
                        OnPropertyChanged(nameof(OrganizationAddress));
                }
            }
        }

        /// <summary>
        /// HasPostalCodes and CountryISO3Abbr raise no change notification. Within this class they
        /// are set only from Country.
        /// </summary>
        public bool HasPostalCodes { get; set; }

        public string CountryISO3Abbr { get; set; }

        public Country Country
        {
            get => _country;

            set
            {
                if (Country != value)
                {
                    _country = value;
                    if (_country != null)
                    {
                        CountryISO3Abbr = _country.ISO3Abbr;
                        HasPostalCodes = _country.HasPostalCodes;

                        // Example: a country with postal codes and a null label gets "Postal
                        // Code"; a country without postal codes gets the default whatever its
                        // label.
                        PostalCodeLabel = HasPostalCodes ? _country.PostalCodeLabel ?? DefaultPostalCodeLabel : DefaultPostalCodeLabel;

                        // The setter picks the first compliance state, which requires the country
                        // to list at least one. The State setter then raises its own
                        // notifications.
                        if (!IsNullable)
                            State = Country.ComplianceStatesNames.First();
                    }
                    else
                    {
                        PostalCodeLabel = DefaultPostalCodeLabel;
                        State = null;
                        CountryISO3Abbr = null;
                    }

                    OnPropertyChanged(nameof(Country));

                    if (RegionOverrideViewModel != null)
                        OnPropertyChanged(nameof(OrganizationAddress));
                }
            }
        }

        public string PostalCode
        {
            get => _postalCode;

            set
            {
                if (_postalCode != value)
                {
                    _postalCode = value;
                    OnPropertyChanged(nameof(PostalCode));

                    if (RegionOverrideViewModel != null)
                        OnPropertyChanged(nameof(OrganizationAddress));
                }
            }
        }

        public OrganizationAddress OrganizationAddress
        {
            // Each read builds a new instance, so editing the returned object does not change this
            // view model.
            get => new OrganizationAddress
            {
                Address1 = Address1,
                Address2 = Address2,
                City = City,
                CountryISO3Abbr = CountryISO3Abbr,
                State = State,
                PostalCode = PostalCode
            };
            set
            {
                if (value == null)
                {
                    // A null address is treated as an empty one: the text fields become empty
                    // strings, and the country and state follow the rules below.
                    value = new OrganizationAddress();
                }

                Address1 = value.Address1 ?? string.Empty;
                Address2 = value.Address2 ?? string.Empty;
                City = value.City ?? string.Empty;
                PostalCode = value.PostalCode ?? string.Empty;

                // An empty abbreviation clears the country only when IsNullable is set; otherwise
                // it falls back to "USA". Example: with IsNullable false and CountryISO3Abbr "",
                // the country is looked up as "USA".
                if (string.IsNullOrEmpty(value.CountryISO3Abbr) && IsNullable)
                {
                    Country = null;
                    State = null;
                }
                else
                {
                    var countryAbbr = !string.IsNullOrEmpty(value.CountryISO3Abbr) ? value.CountryISO3Abbr : "USA";
                    // If the service returns no country, the Country setter resets the label and
                    // clears the state and abbreviation.
                    Country = _countryDataService.RetrieveCountryByISO3Abbr(countryAbbr);
                }

                // The state is applied after the country because the Country setter may already
                // have replaced State with the first compliance state. A state in the incoming
                // address overrides that default. Without one, a non-nullable address with a
                // country gets the first compliance state, and anything else gets null.
                if (string.IsNullOrEmpty(value.State))
                {
                    if (!IsNullable && Country != null)
                        State = Country.ComplianceStatesNames.First();
                    else
                        State = null;
                }
                else
                {
                    State = value.State;
                }
            }
        }

        public bool IsFullAddressRequired
        {
            get => _isFullAddressRequired;

            set
            {
                _isFullAddressRequired = value;
                OnPropertyChanged(nameof(IsFullAddressRequired), false, false);
            }
        }

        public bool IsAbbreviatedAddressRequired
        {
            get => _isAbbreviatedAddressRequired;

            set
            {
                _isAbbreviatedAddressRequired = value;
                OnPropertyChanged(nameof(IsAbbreviatedAddressRequired), false, false);
            }
        }

        public bool IsNullable
        {
            get => _isNullable;

            set
            {
                _isNullable = value;
                OnPropertyChanged(nameof(IsNullable), false, false);
            }
        }

        public OverrideViewModel RegionOverrideViewModel
        {
            get => _regionOverrideViewModel;

            set
            {
                _regionOverrideViewModel = value;
                OnPropertyChanged(nameof(RegionOverrideViewModel), false, false);
            }
        }

        public void Populate(OrganizationAddress item, OverrideViewModel regionOverrideViewModel = null)
        {
            // The address is applied before the override is assigned. On a first call, the field
            // setters therefore skip the composite notification.
            OrganizationAddress = item;

            if (regionOverrideViewModel == null)
            {
                // Defaulting to NotOverridableViewModel keeps RegionOverrideViewModel non-null, so
                // the next two lines can dereference it.
                regionOverrideViewModel = OverrideViewModel.NotOverridableViewModel;
            }

            RegionOverrideViewModel = regionOverrideViewModel;
            RegionOverrideViewModel.IsVisibilityHiddenWhenInherited = false;

            HasUnsavedChanges = false;
        }

        public OrganizationAddress Prepare()
        {
            return OrganizationAddress;
        }

        /// <summary>
        /// Checks run only when the user has compliance permission, and the first failing result is
        /// returned. A full address requires Address1, Address2 and City; otherwise the fleet
        /// address and fleet postal code rules apply. Country, state and postal code are checked
        /// when either required flag is set.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (UserPermissions.HasCompliance)
            {
                ValidationResult result;

                if (IsFullAddressRequired)
                {
                    result = Address1Validator.Validate(Address1, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;

                    result = Address2Validator.Validate(Address2, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;

                    result = CityValidator.Validate(City, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;
                }
                else
                {
                    result = FleetAddressValidator.Validate(Address1, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;

                    result = FleetPostalCodeValidator.Validate(PostalCode, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;
                }

                if (IsAbbreviatedAddressRequired || IsFullAddressRequired)
                {
                    result = CountryValidator.Validate(CountryISO3Abbr, System.Globalization.CultureInfo.CurrentCulture);
                    if (!result.IsValid)
                        return result;

                    result = StateValidator.Validate(State, System.Globalization.CultureInfo.CurrentCulture);
                    if (!result.IsValid)
                        return result;

                    result = PostalCodeValidator.Validate(PostalCode, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;
                }
            }
            return base.Validate();
        }
    }
}
