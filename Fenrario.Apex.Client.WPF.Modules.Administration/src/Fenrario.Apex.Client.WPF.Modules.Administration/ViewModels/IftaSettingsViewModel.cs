/*
 * Edits a region's IFTA fuel-tax filing settings for WPF binding. Populate loads an IftaSettings
 * item into the bindable properties, clamps the fuel-efficiency bounds and wires this model's
 * address to the region's compliance address. Prepare writes the values back to an item. Turning
 * on UseCustomerSettings overwrites the fields, either from the top-level region fetched through
 * the data service or with blanks and defaults. Populate must run before UseRegionAddress is set
 * to true, because only Populate assigns the ComplianceAddressViewModel that the setter reads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Region;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class IftaSettingsViewModel : EditableViewModel
    {
        /// <summary>
        /// Used when a stored bound falls outside 2.0 to 10.0 in Populate, or when
        /// ResetEntityProperties runs without a region hierarchy; both values appear in
        /// AcceptableFuelEfficiencyCollection.
        /// </summary>
        public const double DefaultAcceptableFuelEfficiencyMin = 4.0;
        public const double DefaultAcceptableFuelEfficiencyMax = 8.0;

        private readonly IEntityDataService<Common.Core.Models.Region> _regionDataService;
        /// <summary>
        /// Filled on first read of TopLevelComplianceRegion and never cleared, so later resets
        /// reuse the same region object.
        /// </summary>
        private Common.Core.Models.Region _topLevelComplianceRegion;

        private OverrideViewModel _regionOverrideViewModel;
        private bool _isTopLevelComplianceRegion;
        private bool _useCustomerSettings;
        private string _filingTitle;
        private string _accountNumber;
        private bool _useRegionAddress;
        private string _filingJurisdiction;
        private string _jurisdictionId;
        private string _federalId;
        private IftaReportFilingFrequencyOptions _reportFilingFrequency;
        private double _acceptableFuelEfficiencyMin;
        private double _acceptableFuelEfficiencyMax;
        /// <summary>
        /// Kept so Populate can detach the previous lambda before attaching a new one; otherwise
        /// repeated Populate calls would stack handlers on old compliance addresses.
        /// </summary>
        private PropertyChangedEventHandler _complianceAddressPropertyChangedHandler;

        public IftaSettingsViewModel(
            IEntityDataService<Common.Core.Models.Region> regionDataService, 
            IOrganizationAddressViewModel organizationAddressViewModel)
        {
            _regionDataService = regionDataService;

            OrganizationAddressViewModel = organizationAddressViewModel;
            AddChild(OrganizationAddressViewModel);
            // Only Country changes are acted on, so the filing jurisdiction follows the selected
            // country.
            OrganizationAddressViewModel.PropertyChanged += OrganizationAddressViewModelOnPropertyChanged;
            
            // Builds both dropdown lists once; their setters are private, so the collections are
            // never replaced afterwards.
            InitializeSelectableOptions();
        }
        
        #region Properties

        public IOrganizationAddressViewModel OrganizationAddressViewModel { get; set; }

        /// <summary>
        /// Turning this on calls ResetEntityProperties, which overwrites every field. Turning it
        /// off keeps the current values. Both enable flags derive from it, so they are raised here
        /// too.
        /// </summary>
        public bool UseCustomerSettings
        {
            get { return _useCustomerSettings; }
            set
            {
                if (_useCustomerSettings == value)
                {
                    return;
                }

                _useCustomerSettings = value;

                if (_useCustomerSettings)
                {
                    ResetEntityProperties();
                }

                OnPropertyChanged("UseCustomerSettings");
                OnPropertyChanged("IsSettingsEnabled");
                OnPropertyChanged("IsAddressSettingsEnabled");
            }
        }

        public string FilingTitle
        {
            get { return _filingTitle; }
            set
            {
                if (_filingTitle == value)
                {
                    return;
                }

                _filingTitle = value;
                OnPropertyChanged("FilingTitle");
            }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                if (_accountNumber == value)
                {
                    return;
                }

                _accountNumber = value;
                OnPropertyChanged("AccountNumber");
            }
        }

        /// <summary>
        /// When set to true, the setter copies the compliance address into this model's address.
        /// ComplianceAddressViewModel is dereferenced, so Populate must have assigned it first.
        /// Setting false keeps whichever address was last copied.
        /// </summary>
        public bool UseRegionAddress
        {
            get { return _useRegionAddress; }
            set
            {
                if (_useRegionAddress == value)
                {
                    return;
                }

                _useRegionAddress = value;
                OnPropertyChanged("UseRegionAddress");
                OnPropertyChanged("IsAddressSettingsEnabled");

                if (value)
                {
                    OrganizationAddressViewModel.OrganizationAddress = ComplianceAddressViewModel.OrganizationAddressViewModel.OrganizationAddress;
                }
            }
        }

        public string FilingJurisdiction
        {
            get { return _filingJurisdiction; }
            set
            {
                if (_filingJurisdiction == value)
                {
                    return;
                }

                _filingJurisdiction = value;
                OnPropertyChanged("FilingJurisdiction");
            }
        }

        public string JurisdictionId
        {
            get { return _jurisdictionId; }
            set
            {
                if (_jurisdictionId == value)
                {
                    return;
                }

                _jurisdictionId = value;
                OnPropertyChanged("JurisdictionId");
            }
        }

        public string FederalId
        {
            get { return _federalId; }
            set
            {
                if (_federalId == value)
                {
                    return;
                }

                _federalId = value;
                OnPropertyChanged("FederalId");
            }
        }

        public IftaReportFilingFrequencyOptions ReportFilingFrequency
        {
            get { return _reportFilingFrequency; }
            set
            {
                if (_reportFilingFrequency == value)
                {
                    return;
                }

                _reportFilingFrequency = value;
                OnPropertyChanged("ReportFilingFrequency");
            }
        }

        /// <summary>
        /// The setter does no range check; the 2.0 to 10.0 limit is applied only in Populate and by
        /// the dropdown's choices.
        /// </summary>
        public double AcceptableFuelEfficiencyMin
        {
            get { return _acceptableFuelEfficiencyMin; }
            set
            {
                if (_acceptableFuelEfficiencyMin == value)
                {
                    return;
                }

                _acceptableFuelEfficiencyMin = value;
                OnPropertyChanged("AcceptableFuelEfficiencyMin");
            }
        }

        public double AcceptableFuelEfficiencyMax
        {
            get { return _acceptableFuelEfficiencyMax; }
            set
            {
                if (_acceptableFuelEfficiencyMax == value)
                {
                    return;
                }

                _acceptableFuelEfficiencyMax = value;
                OnPropertyChanged("AcceptableFuelEfficiencyMax");
            }
        }

        public bool IsSettingsEnabled
        {
            get
            {
                return !UseCustomerSettings;
            }
        }

        /// <summary>
        /// The address fields are editable only when neither customer settings nor the region
        /// address supply them; Validate uses the same flag to decide whether to check the federal
        /// ID and the address.
        /// </summary>
        public bool IsAddressSettingsEnabled
        {
            get
            {
                return !UseCustomerSettings && !UseRegionAddress;
            }
        }

        /// <summary>
        /// A top-level region has nothing above it to inherit from, so the option is hidden;
        /// Populate also forces UseCustomerSettings to false in that case.
        /// </summary>
        public bool ShowUseCustomerSettings
        {
            get
            {
                return !_isTopLevelComplianceRegion;
            }
        }

        public ObservableCollection<KeyValuePair<string, IftaReportFilingFrequencyOptions>> ReportFilingFrequencyCollection { get; private set; }

        public ObservableCollection<KeyValuePair<string, double>> AcceptableFuelEfficiencyCollection { get; private set; }

        public ComplianceAddressViewModel ComplianceAddressViewModel { get; set; }

        public OverrideViewModel RegionOverrideViewModel
        {
            get { return _regionOverrideViewModel; }
            set
            {
                _regionOverrideViewModel = value;
                OnPropertyChanged("RegionOverrideViewModel", false, false);
            }
        }

        #endregion Properties

        #region ViewModelWithCollection Implementations

        public void Populate(
            OverrideViewModel regionOverrideViewModel,
            IftaSettings item,
            ComplianceAddressViewModel complianceAddressViewModel,
            bool isTopLevelComplianceRegion)
        {
            // Holds a copy of the override model bound to this view model rather than the caller's
            // instance.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);
            // Detaches the handler from the previous compliance address before switching to the
            // new one.
            if (ComplianceAddressViewModel != null && _complianceAddressPropertyChangedHandler != null)
            {
                ComplianceAddressViewModel.OrganizationAddressViewModel.PropertyChanged -= _complianceAddressPropertyChangedHandler;
                _complianceAddressPropertyChangedHandler = null;
            }
            ComplianceAddressViewModel = complianceAddressViewModel;
            // While UseRegionAddress is on, any property change on the compliance address recopies
            // that address, keeping the two in step.
            _complianceAddressPropertyChangedHandler = 
                (s, e) => { if (UseRegionAddress) OrganizationAddressViewModel.OrganizationAddress = ComplianceAddressViewModel.OrganizationAddressViewModel.OrganizationAddress; };
            ComplianceAddressViewModel.OrganizationAddressViewModel.PropertyChanged += _complianceAddressPropertyChangedHandler;

            _isTopLevelComplianceRegion = isTopLevelComplianceRegion;
            // Raised by hand because ShowUseCustomerSettings reads a plain field that has no
            // notifying setter.
            OnPropertyChanged("ShowUseCustomerSettings");

            FilingTitle = item.FilingTitle ?? string.Empty;
            AccountNumber = item.AccountNumber ?? string.Empty;
            FilingJurisdiction = string.IsNullOrEmpty(item.FilingJurisdiction) ? null : item.FilingJurisdiction; // Need the null to populate hint, otherwise binding fails
            JurisdictionId = item.JurisdictionId ?? string.Empty;
            FederalId = item.FederalId ?? string.Empty;
            ReportFilingFrequency = item.ReportFilingFrequency;
            // The stored value is kept only when it is between 2.0 and 10 inclusive. For example,
            // an unset 0 becomes 4.0, a stored 6.5 stays 6.5, and a max of 12 becomes 8.0.
            AcceptableFuelEfficiencyMin = item.AcceptableFuelEfficiencyMin >= 2.0 && item.AcceptableFuelEfficiencyMin <= 10 ? item.AcceptableFuelEfficiencyMin : DefaultAcceptableFuelEfficiencyMin;
            AcceptableFuelEfficiencyMax = item.AcceptableFuelEfficiencyMax >= 2.0 && item.AcceptableFuelEfficiencyMax <= 10 ? item.AcceptableFuelEfficiencyMax : DefaultAcceptableFuelEfficiencyMax;
            // The source address is chosen before the child model is populated, so a
            // region-address setting starts from the compliance address rather than the stored
            // one.
            var organizationAddress = item.UseRegionAddress ? ComplianceAddressViewModel.OrganizationAddressViewModel.OrganizationAddress : item.OrganizationAddress;
            OrganizationAddressViewModel.Populate(organizationAddress, RegionOverrideViewModel.Copy(OrganizationAddressViewModel, "OrganizationAddress", "Ifta.OrganizationAddress"));
            // The setter returns early on an equal value. Inverting the field first makes the next
            // assignment run the setter, which raises its notifications and, when true, copies the
            // compliance address.
            _useRegionAddress = !item.UseRegionAddress; // We want to force an update and we need this to be different
            UseRegionAddress = item.UseRegionAddress;
            // Assigned last so that, if it turns on, ResetEntityProperties overwrites the values
            // just loaded. If it was already true and stays true, the setter returns early and no
            // reset happens.
            UseCustomerSettings = !_isTopLevelComplianceRegion && item.UseCustomerSettings;

            // Cleared after every setter above has run, so the freshly loaded state starts
            // unmodified.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies the fields straight onto the item with no clamping. The address comes from the
        /// child model's own Prepare, and the model is then marked saved.
        /// </summary>
        public void Prepare(IftaSettings item)
        {
            item.UseCustomerSettings = UseCustomerSettings;
            item.FilingTitle = FilingTitle;
            item.AccountNumber = AccountNumber;
            item.UseRegionAddress = UseRegionAddress;
            item.OrganizationAddress = OrganizationAddressViewModel.Prepare();
            item.FilingJurisdiction = FilingJurisdiction;
            item.JurisdictionId = JurisdictionId;
            item.FederalId = FederalId;
            item.ReportFilingFrequency = ReportFilingFrequency;
            item.AcceptableFuelEfficiencyMin = AcceptableFuelEfficiencyMin;
            item.AcceptableFuelEfficiencyMax = AcceptableFuelEfficiencyMax;

            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // The account number is checked even when the fields are inherited. It uses
            // CurrentUICulture, while the federal ID check below uses CurrentCulture.
            var validationResult = IftaAccountNumberValidator.Validate(AccountNumber, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // Only need to validate this view model if the settings are shown 
            if (IsAddressSettingsEnabled)
            {
                validationResult = IftaFederalIdNumberValidator.Validate(FederalId, CultureInfo.CurrentCulture);
                if (!validationResult.IsValid)
                {
                    return validationResult;
                }

                validationResult = OrganizationAddressViewModel.Validate();
                if (!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            // Reached only when every earlier check passed; the first failing result is returned
            // as is.
            return base.Validate();
        }

        #endregion

        #region Event Handlers

        private void OrganizationAddressViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Country")
            {
                // The jurisdiction resets to the first IFTA state name of the new country, or null
                // when no country is chosen. First throws if a country's list is empty.
                FilingJurisdiction = OrganizationAddressViewModel.Country != null ? OrganizationAddressViewModel.Country.IftaStatesNames.First() : null;
            }
        }

        #endregion Event Handlers

        #region Private Methods

        private void InitializeSelectableOptions()
        {
            ReportFilingFrequencyCollection = new ObservableCollection<KeyValuePair<string, IftaReportFilingFrequencyOptions>>();
            AcceptableFuelEfficiencyCollection = new ObservableCollection<KeyValuePair<string, double>>();

            foreach (IftaReportFilingFrequencyOptions value in Enum.GetValues(typeof(IftaReportFilingFrequencyOptions)))
            {
                ReportFilingFrequencyCollection.Add(new KeyValuePair<string, IftaReportFilingFrequencyOptions>(value.ToLocalizedString(), value));
            }

            // Range(4, 17) yields 4 through 20; halving these gives 2.0, 2.5, up to 10.0, which is
            // 17 entries. The "F1" labels, such as "7.5", follow the current culture's decimal
            // separator.
            foreach (int set in Enumerable.Range(4, 17))
            {
                var value = set / 2.0;
                AcceptableFuelEfficiencyCollection.Add(new KeyValuePair<string, double>(value.ToString("F1"), value));
            }
        }

        /// <summary>
        /// Called when UseCustomerSettings turns on. With a region hierarchy, the fields come from
        /// the top-level region's IFTA settings; without one, they are blanked or set to the
        /// defaults, with Quarterly filing.
        /// </summary>
        private void ResetEntityProperties()
        {
            if (UserPermissions.HasRegionHierarchy)
            {
                var topLevelComplianceRegion = TopLevelComplianceRegion;

                // Set first because its setter may copy the compliance address; the address
                // assignment further down then replaces that with the top-level region's own
                // address.
                UseRegionAddress = topLevelComplianceRegion.Ifta.UseRegionAddress;
                FilingTitle = topLevelComplianceRegion.Ifta.FilingTitle;
                AccountNumber = topLevelComplianceRegion.Ifta.AccountNumber;
                JurisdictionId = topLevelComplianceRegion.Ifta.JurisdictionId;
                FederalId = topLevelComplianceRegion.Ifta.FederalId;
                FilingJurisdiction = topLevelComplianceRegion.Ifta.FilingJurisdiction;
                OrganizationAddressViewModel.OrganizationAddress = topLevelComplianceRegion.Ifta.OrganizationAddress;
                // These bounds are taken as stored, without the 2.0 to 10 clamp that Populate
                // applies.
                AcceptableFuelEfficiencyMin = topLevelComplianceRegion.Ifta.AcceptableFuelEfficiencyMin;
                AcceptableFuelEfficiencyMax = topLevelComplianceRegion.Ifta.AcceptableFuelEfficiencyMax;
                ReportFilingFrequency = topLevelComplianceRegion.Ifta.ReportFilingFrequency;
            }
            else
            {
                UseRegionAddress = false;
                FilingTitle = string.Empty;
                AccountNumber = string.Empty;
                JurisdictionId = string.Empty;
                FederalId = string.Empty;
                FilingJurisdiction = null;
                OrganizationAddressViewModel.OrganizationAddress = null;
                AcceptableFuelEfficiencyMin = DefaultAcceptableFuelEfficiencyMin;
                AcceptableFuelEfficiencyMax = DefaultAcceptableFuelEfficiencyMax;
                ReportFilingFrequency = IftaReportFilingFrequencyOptions.Quarterly;
            }
        }

        /// <summary>
        /// Lazily retrieves the regions whose ParentRegionEntityKey is null, loading only their
        /// IFTA properties, and caches the first one. If none is found, the field stays null and
        /// the next read queries again.
        /// </summary>
        private Common.Core.Models.Region TopLevelComplianceRegion
        {
            get
            {
                if (_topLevelComplianceRegion == null)
                {
                    var region =
                        _regionDataService.Retrieve(new RetrievalOptions
                        {
                            PropertyInclusionMode = PropertyInclusionMode.Specified,
                            PropertyOptions = new RegionPropertyOptions
                            {
                                Ifta = true
                            },
                            Type = typeof (Common.Core.Models.Region).Name,
                            Expression = new EqualToExpression { PropertyName = "ParentRegionEntityKey", Value = null }
                        });

                    _topLevelComplianceRegion = region.FirstOrDefault();
                }
                return _topLevelComplianceRegion;
            }
        }

        #endregion Private Methods

    }
}
