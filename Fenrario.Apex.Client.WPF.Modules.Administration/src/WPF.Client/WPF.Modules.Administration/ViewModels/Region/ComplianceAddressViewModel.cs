/*
 * Edits a region's compliance address by letting the user pick a carrier from a list loaded
 * through the entity data service, then copying that carrier's name, DOT number, Canadian
 * registration number, telephone, fax and organization address into its own properties. Populate
 * copies the override view model and reloads the carriers. It then picks the selected carrier by
 * its own key, else by the parent region's key, else the first in the list. Every assignment to
 * SelectedCarrier runs PopulateCarrierOnSelection, which refreshes the fields and the region
 * override flags. Prepare writes the values back into the settings, and Validate returns the first
 * failing check.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Region = Fenrario.Apex.Client.Common.Core.Models.Region;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Represents the compliance address view model.
    /// </summary>
    public class ComplianceAddressViewModel : EditableViewModel
    {
        /// <summary>
        /// Set by Populate to a copy of the caller's override view model;
        /// PopulateCarrierOnSelection writes its IsOverriddenFlags.
        /// </summary>
        private OverrideViewModel _regionOverrideViewModel;
        private string _fax;
        private string _telephone;
        private string _dotNumber;
        /// <summary>
        /// Baseline DOT number captured in Populate from the selected carrier; Validate compares
        /// _dotNumber against it.
        /// </summary>
        private string _dotNumberInitialValue;
        private string _canadianRegistrationNumber;
        private string _carrier;
        /// <summary>
        /// Stored by Populate; any state other than Existing makes Validate check the DOT number
        /// even when it is unchanged.
        /// </summary>
        private EntityEditState _editState;
        private Carrier _selectedCarrier;
        private IEntityDataService<Carrier> _entityDataService;
        private bool _allowCarrierChangeByDriverOnMobile;
               
        /// <summary>
        /// Cleared and refilled by RetrieveAllCarriers; PopulateCarrierOnSelection only copies from
        /// a carrier this list contains.
        /// </summary>
        public ObservableCollection<Carrier> CarrierList { get; set; } = new ObservableCollection<Carrier>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceAddressViewModel"/> class.
        /// </summary>
        public ComplianceAddressViewModel(
              IOrganizationAddressViewModel organizationAddressViewModel
            , IEntityDataService<Carrier> entityDataService
            )
        {
            OrganizationAddressViewModel = organizationAddressViewModel;
            AddChild(OrganizationAddressViewModel);
            _entityDataService = entityDataService;
            CarrierList = new ObservableCollection<Carrier>();
        }

        /// <summary>
        /// The OrganizationAddress view model.
        /// </summary>
        public IOrganizationAddressViewModel OrganizationAddressViewModel { get; set; }
             
        /// <summary>
        /// Gets or sets the Fax.
        /// </summary>
        public string Fax 
        {
            get { return _fax; }
            set 
            { 
                // Each setter notifies only when the value differs; because null and empty strings
                // differ, going from null to "" still raises a notification.
                if (_fax != value)
                {
                    _fax = value; 
                    OnPropertyChanged("Fax"); 
                }
            }
        }

        /// <summary>
        /// Gets or sets the Carrier.
        /// </summary>
        public string Carrier
        {
            get { return _carrier; }
            set
            {
                if (_carrier != value)
                {
                    _carrier = value; 
                    OnPropertyChanged("Carrier"); 
                }
            }
        }

        /// <summary>
        /// Gets or sets the DotNumber.
        /// </summary>
        public string DotNumber
        { 
            get { return _dotNumber; }
            set 
            { 
                if(_dotNumber != value)
                {
                    _dotNumber = value; 
                    OnPropertyChanged("DotNumber"); 
                }
            }
        }

        /// <summary>
        /// Gets or sets the Canadian Registration Number.
        /// </summary>
        public string CanadianRegistrationNumber
        {
            get { return _canadianRegistrationNumber; }
            set
            {
                if(_canadianRegistrationNumber != value)
                {
                    _canadianRegistrationNumber = value;
                    OnPropertyChanged("CanadianRegistrationNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Telephone.
        /// </summary>
        public string Telephone
        {
            get { return _telephone; }
            set
            {
                if (_telephone != value)
                {
                    _telephone = value;
                    OnPropertyChanged("Telephone");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Carrier Entity Key.
        /// </summary>
        public long? CarrierEntityKey { get; set; }


        /// <summary>
        /// Gets or sets the Selected Carrier.
        /// </summary>
        public Carrier SelectedCarrier
        {
            get { return _selectedCarrier; }
            set 
            {
                if (_selectedCarrier != value)
                {
                    _selectedCarrier = value;
                    OnPropertyChanged("SelectedCarrier");
                }

                // Called outside the inequality check, so assigning the same carrier again still
                // recopies the fields and recomputes the override flags.
                PopulateCarrierOnSelection(_selectedCarrier);
            }
        }

        /// <summary>
        /// Gets or sets the Allow Carrier Change By Driver On Mobile.
        /// </summary>
        public bool AllowCarrierChangeByDriverOnMobile
        {
            get { return _allowCarrierChangeByDriverOnMobile; }
            set
            {
                if (_allowCarrierChangeByDriverOnMobile != value)
                {
                    _allowCarrierChangeByDriverOnMobile = value;
                    OnPropertyChanged("AllowCarrierChangeByDriverOnMobile");
                }
            }
        }

        /// <summary>
        /// Function used to populate the values when the selected carrier is changed.
        /// </summary>
        public void PopulateCarrierOnSelection(Carrier carrier)
        {
            // A null carrier, or one that CarrierList.Contains does not find (for example an
            // instance from before the list was reloaded), takes the else branch and blanks the
            // fields.
            if (carrier != null && CarrierList.Contains(carrier))
            {
                Carrier = carrier.CarrierName;
                // Null carrier fields become empty strings, but CarrierName is copied as is and
                // may stay null.
                DotNumber = carrier.DotNumber ?? string.Empty;
                CanadianRegistrationNumber = carrier.CanadianRegistrationNumber ?? string.Empty;
                Telephone = carrier.Telephone ?? string.Empty;
                Fax = carrier.Fax ?? string.Empty;

                // The carrier's address object is handed straight to the address child view model.
                OrganizationAddressViewModel.OrganizationAddress = carrier.OrganizationAddress;

                // The as-cast yields null when the flags are some other type or no override view
                // model is set; both flag branches are then skipped.
                OverridableRegionProperties overridableRegionProperties = RegionOverrideViewModel?.IsOverriddenFlags as OverridableRegionProperties;

                // When the override source is not set, every compliance field is marked overridden
                // regardless of its value.
                if (overridableRegionProperties != null && !RegionOverrideViewModel.IsSourceSet)
                {
                    overridableRegionProperties.ComplianceAddress.CarrierName = true;
                    overridableRegionProperties.ComplianceAddress.DotNumber = true;
                    overridableRegionProperties.ComplianceAddress.CanadianRegistrationNumber = true;
                    overridableRegionProperties.ComplianceAddress.Telephone = true;
                    overridableRegionProperties.ComplianceAddress.Fax = true;
                    overridableRegionProperties.ComplianceAddress.OrganizationAddress = true;
                }
                else if (overridableRegionProperties != null && ParentRegion != null)
                {
                    // Each flag is true only where the carrier's value differs from the parent
                    // region's; nulls are coalesced, so a carrier Fax of null against a parent Fax
                    // of "" gives false. CarrierName is compared without coalescing, so null
                    // against "" gives true.
                    overridableRegionProperties.ComplianceAddress.CarrierName = carrier.CarrierName != ParentRegion?.ComplianceAddress?.CarrierName;
                    overridableRegionProperties.ComplianceAddress.DotNumber = (carrier.DotNumber ?? string.Empty) != (ParentRegion?.ComplianceAddress?.DotNumber ?? string.Empty);
                    overridableRegionProperties.ComplianceAddress.CanadianRegistrationNumber = (carrier.CanadianRegistrationNumber ?? string.Empty) != (ParentRegion?.ComplianceAddress?.CanadianRegistrationNumber ?? string.Empty);
                    overridableRegionProperties.ComplianceAddress.Telephone = (carrier.Telephone ?? string.Empty) != (ParentRegion?.ComplianceAddress?.Telephone ?? string.Empty);
                    overridableRegionProperties.ComplianceAddress.Fax = (carrier.Fax ?? string.Empty) != (ParentRegion?.ComplianceAddress?.Fax ?? string.Empty);

                    // A missing address on either side is replaced by an empty one, so an absent
                    // address compares equal to an address whose fields are all null or empty.
                    Region.OrganizationAddress carrierOrganizationAddress = carrier.OrganizationAddress ?? new Region.OrganizationAddress();
                    Region.OrganizationAddress regionOrganizationAddress = ParentRegion?.ComplianceAddress?.OrganizationAddress ?? new Region.OrganizationAddress();

                    // The address flag is true if any one of the six address fields differs, e.g.
                    // only the PostalCode.
                    overridableRegionProperties.ComplianceAddress.OrganizationAddress =
                           (carrierOrganizationAddress.Address1 ?? string.Empty) != (regionOrganizationAddress.Address1 ?? string.Empty) 
                        || (carrierOrganizationAddress.Address2 ?? string.Empty) != (regionOrganizationAddress.Address2 ?? string.Empty)
                        || (carrierOrganizationAddress.City ?? string.Empty) != (regionOrganizationAddress.City ?? string.Empty)
                        || (carrierOrganizationAddress.State ?? string.Empty) != (regionOrganizationAddress.State ?? string.Empty)
                        || (carrierOrganizationAddress.PostalCode ?? string.Empty) != (regionOrganizationAddress.PostalCode ?? string.Empty)
                        || (carrierOrganizationAddress.CountryISO3Abbr ?? string.Empty) != (regionOrganizationAddress.CountryISO3Abbr ?? string.Empty);
                }
            }
            else
            {
                // Only the scalar fields are cleared; the address child and the override flags
                // keep their previous values.
                Carrier = string.Empty;
                DotNumber = string.Empty;
                CanadianRegistrationNumber = string.Empty;
                Telephone = string.Empty;
                Fax = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the override settings.
        /// </summary>
        public OverrideViewModel RegionOverrideViewModel
        {
            get
            {
                return _regionOverrideViewModel;
            }
            set
            {
                _regionOverrideViewModel = value;
                OnPropertyChanged("RegionOverrideViewModel", false, false);
            }
        }

        /// <summary>
        /// Supplies the fallback carrier key in Populate and the baseline for the override flags;
        /// when it is null, neither the fallback lookup nor the per-field comparison runs.
        /// </summary>
        public Region ParentRegion { get; set; }

        public void Populate(OverrideViewModel regionOverrideViewModel, Region.ComplianceAddressSettings item, EntityEditState editState)
        {
            // The copy is assigned before SelectedCarrier is set, so the flag updates triggered
            // below go to the copy held here.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);
            // The list is reloaded first so that the key lookups below match the freshly retrieved
            // carrier instances.
            RetrieveAllCarriers();
            // Key lookups are tried in this order. For example, with no own key and a parent key
            // of 5, the carrier whose EntityKey equals 5 is chosen; if none matches,
            // FirstOrDefault gives null and the fields are blanked.
            if (CarrierEntityKey.HasValue && CarrierList != null)
            {
                SelectedCarrier = CarrierList.FirstOrDefault(c => (c != null) && c.EntityKey.Equals(CarrierEntityKey));
            }
            else if (ParentRegion != null && ParentRegion.CarrierEntityKey.HasValue == true)
            {
                SelectedCarrier = CarrierList.FirstOrDefault(c => (c != null) && c.EntityKey.Equals(ParentRegion.CarrierEntityKey));
            }
            else
            {
                // Because the list is sorted ascending by name, the fallback is the carrier with
                // the alphabetically first name; an empty list gives null.
                SelectedCarrier = CarrierList.Count > 0 ? CarrierList[0] : null;
            }

            // The address child is repopulated from the selected carrier, or from null when none
            // was found.
            OrganizationAddressViewModel.Populate(SelectedCarrier?.OrganizationAddress, null);
            // The baseline is taken after selection, so it matches the DOT number just copied from
            // the carrier.
            _dotNumberInitialValue = SelectedCarrier?.DotNumber ?? string.Empty;
            _editState = editState;
            // Cleared last so that the values loaded above count as the unedited starting state.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares compliance address to save.
        /// </summary>
        public void Prepare(Region.ComplianceAddressSettings item)
        {
            // Copies the current values, including any edits the user made after the carrier was
            // selected.
            item.CarrierName = Carrier; 
            item.DotNumber = DotNumber; 
            item.CanadianRegistrationNumber = CanadianRegistrationNumber; 
            item.Telephone = Telephone; 
            item.Fax = Fax; 
            // The address comes from the child view model's own Prepare rather than from the
            // selected carrier.
            item.OrganizationAddress = OrganizationAddressViewModel.Prepare();
            HasUnsavedChanges = false;
        }

        public void RetrieveAllCarriers()
        {
            // Cleared first so that repeated calls do not duplicate carriers.
            CarrierList.Clear();
            // Sorts ascending by CarrierName; the property name is taken from the lambda, so a
            // rename of the property keeps the sort key in step.
            SortingDetail sortDescriptions = new SortingDetail()
            {
                Direction = SortingDetail.OrderType.Ascending,
                Property = ObjectExtensions.GetProperty<Carrier, string>(null, p => p.CarrierName).Name
            };

            // Requests every Carrier in a single unpaged result.
            RetrievalOptions filter = new RetrievalOptions()
            {
                ReturnTotalItems = true,
                ReturnTotalPages = false,
                Paged = false,
                Type = typeof(Carrier).Name,
                PropertyInclusionMode = PropertyInclusionMode.Include,
                Order = new SortingDetail[] { sortDescriptions }
            };

            RetrievalResults results = _entityDataService.RetrieveResults(filter, null);

            if (results != null && results.Items != null)
            {
                foreach (var item in results.Items)
                {
                    // Items that are not Carrier instances, including nulls, are skipped.
                    var carrier = item as Carrier;
                    if (carrier != null)
                    {
                        CarrierList.Add(carrier);
                    }
                }
            }
        }

        public override ValidationResult Validate()
        {
            // Without compliance permission, only the base validation runs.
            if (UserPermissions.HasCompliance)
            {
                // Checks run in a fixed order, and the first invalid result is returned without
                // running the rest.
                ValidationResult result = Region.CarrierNameValidator.Validate(Carrier, System.Globalization.CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                result = Region.SelectedCarrierValidator.Validate(SelectedCarrier, System.Globalization.CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                // For an existing entity whose DOT number still equals the baseline, e.g. "123"
                // unchanged, the DOT validator is skipped. Choosing another carrier with a
                // different DOT number makes it run.
                if (_dotNumber != _dotNumberInitialValue || _editState != EntityEditState.Existing)
                {
                    result = Region.DotNumberValidator.Validate(DotNumber, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                    {
                        return result;
                    }
                }

                result = Region.CanadianRegistrationNumberValidator.Validate(CanadianRegistrationNumber, System.Globalization.CultureInfo.CurrentUICulture);
                if(!result.IsValid)
                {
                    return result;
                }

                result = Region.PhoneNumberValidator.Validate(Telephone, System.Globalization.CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                result = Region.FaxNumberValidator.Validate(Fax, System.Globalization.CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                // The address child is validated last among the compliance checks.
                result = OrganizationAddressViewModel.Validate();
                if(!result.IsValid)
                {
                    return result;
                }
            }

            // Reached only when every compliance check passed or the user lacks compliance
            // permission.
            return base.Validate();
        }
    }
}
