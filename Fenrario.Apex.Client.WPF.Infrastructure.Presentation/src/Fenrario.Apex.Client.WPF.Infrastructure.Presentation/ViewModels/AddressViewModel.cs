/*
 * Holds editable address text fields and a child locality view model, copying values in from an
 * Address with Populate and back out with Prepare. Each text setter raises PropertyChanged and the
 * AddressChanged event only when the value actually differs. Changes inside the locality are
 * forwarded to AddressChanged through the constructor's subscription, so listeners get that one
 * event for any part of the address. Validate checks the fields and the locality in a fixed order
 * and stops at the first failure.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Base for view models with public properties for an address.
    /// </summary>
    public class AddressViewModel : EditableViewModel, IAddressViewModel
    {
        #region Fields
        private string _addressLine1;
        private string _addressLine2;
        private string _crossStreet;

        private ICountryDataService _countryDataService;
        private SingleRegionContext _regionContext;
        #endregion

        #region Constructors

        /// <summary>
        /// Registers the locality view model as a child and subscribes to its LocalityChanged, so
        /// edits made inside the locality also raise this view model's AddressChanged.
        /// </summary>
        public AddressViewModel(ILocalityViewModel localityViewModel, ICountryDataService countryDataService, SingleRegionContext regionContext)
        {
            _countryDataService = countryDataService;
            _regionContext = regionContext;

            LocalityViewModel = localityViewModel;
            AddChild(localityViewModel);
            LocalityViewModel.LocalityChanged += LocalityViewModel_LocalityChanged;
        }

        #endregion
        #region Properties
        public string AddressLine1
        {
            get { return _addressLine1; }
            set
            {
                // Comparing first stops a repeated assignment of the same value from raising
                // PropertyChanged or AddressChanged; AddressLine2 and CrossStreet use the same
                // guard.
                if (AddressLine1 != value)
                {
                    _addressLine1 = value;
                    OnPropertyChanged(nameof(AddressLine1));
                    FireAddressChanged();
                }
            }
        }

        public string AddressLine2
        {
            get { return _addressLine2; }
            set
            {
                if (AddressLine2 != value)
                {
                    _addressLine2 = value;
                    OnPropertyChanged(nameof(AddressLine2));
                    FireAddressChanged();
                }
            }
        }

        public string CrossStreet
        {
            get { return _crossStreet; }
            set
            {
                if (CrossStreet != value)
                {
                    _crossStreet = value;
                    OnPropertyChanged(nameof(CrossStreet));
                    FireAddressChanged();
                }
            }
        }

        public ILocalityViewModel LocalityViewModel { get; private set; }

        #endregion
        #region Events
        public event EventHandler AddressChanged;

        /// <summary>
        /// Does nothing when no handler is attached. It is called from each text setter and from
        /// the locality handler.
        /// </summary>
        private void FireAddressChanged()
        {
            if (AddressChanged != null)
            {
                AddressChanged(this, EventArgs.Empty);
            }
        }

        private void LocalityViewModel_LocalityChanged(object sender, EventArgs e)
        {
            FireAddressChanged();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Populates the provided non-null Address with this viewmodel's properties.
        /// </summary>
        /// <param name="item"></param>
        public void Populate(Address item)
        {
            // Values are read from item into this view model, and null strings become empty ones.
            // Each assignment that changes a value raises AddressChanged during the load.
            AddressLine1 = item.AddressLine1 ?? string.Empty;
            AddressLine2 = item.AddressLine2 ?? string.Empty;
            CrossStreet = item.CrossStreet ?? string.Empty;

            // A missing Locality is created on the passed item itself, so the caller's Address
            // gains an empty Locality before the child is populated from it.
            if (item.Locality == null)
                item.Locality = new Locality();

            LocalityViewModel.Populate(item.Locality);

            // Cleared only after every assignment above, so any flag those assignments set is
            // reset.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Persists the viewmodel values back to the provided Address.
        /// </summary>
        /// <param name="item"></param>
        public void Prepare(Address item)
        {
            item.AddressLine1 = AddressLine1;
            item.AddressLine2 = AddressLine2;
            item.CrossStreet = CrossStreet;

            // An address with no Locality gets a new one whose country is the business unit's
            // default country from the region context. An existing Locality is passed to the
            // child's Prepare as it is.
            if(item.Locality == null)
            {
                item.Locality = new Locality();
                item.Locality.CountryISO3Abbr = _regionContext.BusinessUnit.DefaultCountry.ISO3Abbr;
            }

            LocalityViewModel.Prepare(item.Locality);

            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // Checks run in this order: AddressLine1, AddressLine2, CrossStreet, the locality,
            // then the base checks. The first invalid result is returned, so only one error
            // surfaces at a time, and base validation runs only when all earlier checks pass. Each
            // field validator uses the current UI culture.
            ValidationResult result = Address.AddressLine1Validator.Validate(AddressLine1, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = Address.AddressLine2Validator.Validate(AddressLine2, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = Address.CrossStreetValidator.Validate(CrossStreet, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = LocalityViewModel.Validate();
            if (!result.IsValid)
                return result;

            return base.Validate();
        }
        #endregion

    }
}
