/*
 * Backs the editor for a carrier: Populate copies a Carrier into bindable fields and into a child
 * address view model, the user edits them, and PrepareItem writes them back onto the Carrier.
 * Country change notifications from the address view model drive UpdateValidationStates. That
 * method refreshes the country flags and decides whether a full address is required. When the
 * country code changes outside of loading, it blanks the street lines, city, postal code,
 * telephone and fax. The _isPopulating flag and _previousCountryISO3Abbr together keep that
 * clearing from firing while an item is loaded, and Validate returns the first failing check in a
 * fixed order.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Region;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Base.SystemExtensions;
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class CarrierViewModel : EntityViewModel<Carrier>
    {
        #region Member Variables

        /// <summary>
        /// Copied once from the region context in the constructor and written onto every prepared
        /// Carrier, replacing whatever key the item held.
        /// </summary>
        private long _businessUnitEntityKey;
        private string _carrierName;
        private string _dotNumber;
        private string _canadianRegistrationNumber;
        private string _telephone;
        private string _fax;
        /// <summary>
        /// Country code last recorded by Populate or UpdateValidationStates; while it is null no
        /// clearing happens, so a change from null to USA keeps the fields, but USA to CAN clears
        /// them.
        /// </summary>
        private string _previousCountryISO3Abbr;
        /// <summary>
        /// True only while Populate runs, so address notifications raised during loading never
        /// clear the user's fields.
        /// </summary>
        private bool _isPopulating;

        #endregion Member Variables

        #region Constructors

        public CarrierViewModel(SingleRegionContext regionContext, IOrganizationAddressViewModel organizationAddressViewModel)
        {
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            OrganizationAddressViewModel = organizationAddressViewModel;
            AddChild(OrganizationAddressViewModel);

            // Only a Country change is handled; other address property changes do not refresh the
            // flags or the validation state here.
            OrganizationAddressViewModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == @"Country")
                {
                    UpdateValidationStates();
                }
            };

            ShowStandardPropertiesTab = true;
        }

        #endregion Constructors

        #region Properties

        public String CarrierName
        {
            get { return _carrierName; }
            set
            {
                if (_carrierName != value)
                {
                    _carrierName = value;
                    OnPropertyChanged(nameof(CarrierName));
                }
            }
        }

        public String DotNumber
        {
            get { return _dotNumber; }
            set
            {
                if (_dotNumber != value)
                {
                    _dotNumber = value;
                    OnPropertyChanged(nameof(DotNumber));
                }
            }
        }

        public String CanadianRegistrationNumber
        {
            get { return _canadianRegistrationNumber; }
            set
            {
                if (_canadianRegistrationNumber != value)
                {
                    _canadianRegistrationNumber = value;
                    OnPropertyChanged(nameof(CanadianRegistrationNumber));
                }
            }
        }

        public String Telephone
        {
            get { return _telephone; }
            set
            {
                if (_telephone != value)
                {
                    _telephone = value;
                    OnPropertyChanged(nameof(Telephone));
                }
            }
        }

        public String Fax
        {
            get { return _fax; }
            set
            {
                if (_fax != value)
                {
                    _fax = value;
                    OnPropertyChanged(nameof(Fax));
                }
            }
        }

        public IOrganizationAddressViewModel OrganizationAddressViewModel { get; set; }
        
        public OrganizationAddress OrganizationAddress { get; set; }

        /// <summary>
        /// Compares the country's label with a fixed English name, so a null address view model, a
        /// null country or any other label gives false.
        /// </summary>
        public bool IsUSSelected
        {
            get { return (OrganizationAddressViewModel?.Country?.NameLabel == "United States"); }
        }

        public bool IsCanadaSelected
        {
            get { return (OrganizationAddressViewModel?.Country?.NameLabel == "Canada"); }
        }

        #endregion Properties

        /// <summary>
        /// Runs from the Country handler and at the end of Populate; the flags are raised first
        /// because IsFullAddressRequired reads them, and the stored country code is updated only
        /// after the clearing check.
        /// </summary>
        private void UpdateValidationStates()
        {
            OnPropertyChanged(nameof(IsUSSelected));
            OnPropertyChanged(nameof(IsCanadaSelected));

            // Both calls run on every invocation with the same arguments, so the DOT number stays
            // required and the Canadian number optional whichever country is chosen.
            Carrier.UpdateDotNumberValidatorRequired(true);
            Carrier.UpdateCanadianRegistrationNumberValidatorRequired(false);

            // A full address is demanded only for the United States or Canada.
            OrganizationAddressViewModel.IsFullAddressRequired = IsUSSelected || IsCanadaSelected;

            // If the Country ISO is changed (which would be due to the user changing the Country's name), clear the fields.
            var organizationAddress = OrganizationAddressViewModel.OrganizationAddress;
            var countryIso3 = organizationAddress?.CountryISO3Abbr;
            // All four conditions must hold. Example: previous code USA, new code CAN, not
            // loading, so the address lines, city, postal code, telephone and fax become empty
            // while the country itself is kept.
            if (!_isPopulating && organizationAddress != null && _previousCountryISO3Abbr != null && _previousCountryISO3Abbr != countryIso3 )
            {
                organizationAddress.Address1 = string.Empty;
                organizationAddress.Address2 = string.Empty;
                organizationAddress.City = string.Empty;
                organizationAddress.PostalCode = string.Empty;
                OrganizationAddressViewModel.Populate(organizationAddress);
                Telephone = string.Empty;
                Fax = string.Empty;
            }
            // Recorded on every call, including during loading, so the next comparison is against
            // the latest country.
            _previousCountryISO3Abbr = countryIso3;

            // Re-raised so bindings on these fields re-evaluate after the validator requirements
            // set above.
            OnPropertyChanged(nameof(DotNumber));
            OnPropertyChanged(nameof(CanadianRegistrationNumber));

            Validate();
            // Makes WPF re-query CanExecute on its commands, so command availability follows the
            // new validation state.
            CommandManager.InvalidateRequerySuggested();
        }

        #region Methods

        /// <summary>
        /// For any state other than Existing, name, DOT and Canadian number start empty even if the
        /// item carries values, while telephone, fax and address are always taken from the item.
        /// </summary>
        public override void Populate(Carrier item, EntityEditState editState, Collection<Carrier> existingEntities = null)
        {
            // Set before base.Populate and the address load, so any Country notification raised
            // meanwhile skips the clearing branch.
            _isPopulating = true;
            base.Populate(item, editState);

            if (editState == EntityEditState.Existing)
            {
                CarrierName = item.CarrierName ?? string.Empty;
                DotNumber = item.DotNumber ?? string.Empty;
                CanadianRegistrationNumber = item.CanadianRegistrationNumber ?? string.Empty;
            }
            else
            {
                // Clear values on add.
                CarrierName = string.Empty;
                DotNumber = string.Empty;
                CanadianRegistrationNumber = string.Empty;
            }

            Telephone = item.Telephone ?? string.Empty;
            Fax = item.Fax ?? string.Empty;

            if (item.OrganizationAddress == null)
            {
                // Mutates the passed item, so the address view model always receives a non-null
                // address.
                item.OrganizationAddress = new OrganizationAddress();
            }
            OrganizationAddressViewModel.Populate(item.OrganizationAddress);
            // Baseline is set before UpdateValidationStates, so its comparison sees no country
            // change for the item just loaded.
            _previousCountryISO3Abbr = item.OrganizationAddress?.CountryISO3Abbr;

            UpdateValidationStates();

            // Reset last so the values just loaded count as unchanged.
            HasUnsavedChanges = false;
            _isPopulating = false;
        }

        /// <summary>
        /// Runs base preparation first, then overwrites the item's fields with the bound values and
        /// takes the address from the address view model's Prepare.
        /// </summary>
        public override void PrepareItem(ref Carrier item)
        {
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.CarrierName = CarrierName;
            item.DotNumber = DotNumber;
            item.CanadianRegistrationNumber = CanadianRegistrationNumber;
            item.Telephone = Telephone;
            item.Fax = Fax;
            item.OrganizationAddress = OrganizationAddressViewModel.Prepare();

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Stops at the first failure: name presence, name via FleetAddressValidator, DOT presence
        /// and format, Canadian number, address, then base rules. A blank name with a bad DOT
        /// number reports only the name.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (string.IsNullOrWhiteSpace(CarrierName))
            {
                return new ValidationResult(false, @"Carrier Name is required.");
            }
            var result = FleetAddressValidator.Validate(CarrierName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            if (string.IsNullOrWhiteSpace(DotNumber))
            {
                return new ValidationResult(false, @"DOT Number is required.");
            }
            result = Carrier.DotNumberValidator.Validate(DotNumber, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // The Canadian number is optional; a blank value skips its validator entirely.
            if (!string.IsNullOrWhiteSpace(CanadianRegistrationNumber))
            {
                result = Carrier.CanadianRegistrationNumberValidator.Validate(CanadianRegistrationNumber, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }
            }

            result = OrganizationAddressViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        #endregion Methods
    }
}
