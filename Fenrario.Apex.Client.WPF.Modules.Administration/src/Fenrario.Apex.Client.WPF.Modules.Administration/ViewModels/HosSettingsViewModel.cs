/*
 * Holds the hours of service settings of one region for editing and moves them between a
 * HosSettings item and bindable properties. Populate loads an item: it fetches the rule sets once,
 * parses the enabled rule codes, and picks the USA and Canadian defaults. It also fills the flags,
 * the address child and the pre-filled comments, then clears HasUnsavedChanges. Prepare writes the
 * same values back into an item and clears HasUnsavedChanges again. SelectedHosRuleSets is the
 * shared state behind both default-rule lists, and every property goes through Set, which notifies
 * only when the value really changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Region;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// View model of the hours of service settings of a region: its rule sets and options, exemptions, pre-filled
    /// comments and fleet address.
    /// </summary>
    public class HosSettingsViewModel : EditableViewModel
    {
        #region Fields

        /// <summary>
        /// Permission entry whose presence in one of the item's four permission lists turns on the
        /// matching Enable...Comments flag; IsPrefilled reads it and PermissionTypes adds or drops
        /// it.
        /// </summary>
        private const string PrefilledPermission = "Prefilled";

        private readonly IHosDataService _hosDataService;
        /// <summary>
        /// Used only by ShowCommentView, which resolves a fresh comment dialog from it each time.
        /// </summary>
        private readonly IUnityContainer _container;

        private OverrideViewModel _regionOverrideViewModel;
        /// <summary>
        /// Stays null until the first Populate, which fills it from the data service sorted by
        /// localized name.
        /// </summary>
        private List<HosRuleSet> _hosRuleSets;
        /// <summary>
        /// Starts empty, and the setter turns null into a new empty list, so the two default-list
        /// getters never enumerate null.
        /// </summary>
        private List<HosRuleSet> _selectedHosRuleSets = new List<HosRuleSet>();
        /// <summary>
        /// Kept within DefaultHosRulesListUsa by the SelectedHosRuleSets setter; it is null when
        /// that list is empty.
        /// </summary>
        private HosRuleSet _defaultHosRuleSetUsa;
        private HosRuleSet _defaultHosRuleSetCanada;
        private Depot _defaultReportingLocation;
        private string _defaultReportingLocationLookupText;
        private bool _allowDefaultEntitySelection;
        private bool _allowCoDrivers;
        private bool _allowCoDriverUseWhileVehicleInMotion;
        private bool _allowDriverToChangeCarrier;
        private bool _allowDriverToChangeRuleSet;
        private bool _allowSplitPairings;
        private bool _allowAobrdLogEditing;
        private bool _defaultEnableDriverCompliance;
        private bool _enableShortHaulExemption;
        private bool _autoSelectShortHaul;
        private bool _enableAdverseWeather;
        private bool _enableBigDayException;
        private bool _automaticBigResetSelection;
        private bool _enablePersonalConveyance;
        private bool _enableYardMove;
        private bool _enablePromptForYardMove;
        private bool _enableRestrictYardMove;
        private bool _enableYardMoveGeoFence;
        private bool _enableYardMovePowerCycle;
        private bool _enableYardMoveSpeed;
        private string _fleetName;
        private bool _enablePrefilledDriverDutyStatusComments;
        private bool _enablePrefilledHostEditorComments;
        private bool _enablePrefilledMobileEditorComments;
        private bool _enablePrefilledMobileRemarksComments;
        private HosPrefillComment _selectedPrefillComment;

        #endregion

        #region Constructor

        /// <summary>
        /// The organization address view model is registered as a child. Edit and Delete get a
        /// can-execute check that needs a selected comment, while Add always runs.
        /// </summary>
        public HosSettingsViewModel(IHosDataService hosDataService, IOrganizationAddressViewModel organizationAddressViewModel, IUnityContainer container)
        {
            _hosDataService = hosDataService;
            _container = container;

            OrganizationAddressViewModel = organizationAddressViewModel;
            AddChild(OrganizationAddressViewModel);

            PrefillComments = new ObservableCollection<HosPrefillComment>();
            AddCommentCommand = new DelegateCommandEx(AddCommentExecute);
            EditCommentCommand = new DelegateCommandEx(EditCommentExecute, () => SelectedPrefillComment != null);
            DeleteCommentCommand = new DelegateCommandEx(DeleteCommentExecute, () => SelectedPrefillComment != null);
        }

        #endregion

        #region Properties

        public OverrideViewModel RegionOverrideViewModel
        {
            get { return _regionOverrideViewModel; }
            set
            {
                _regionOverrideViewModel = value;
                // Raised with both flags false, unlike most properties, which go through Set with
                // saveChanges true.
                OnPropertyChanged("RegionOverrideViewModel", false, false);
            }
        }

        public IOrganizationAddressViewModel OrganizationAddressViewModel { get; private set; }

        public List<HosRuleSet> HosRuleSets
        {
            get { return _hosRuleSets; }
            // Private, and passes false as saveChanges, since only Populate loads it.
            private set { Set(ref _hosRuleSets, value, false); }
        }

        /// <summary>
        /// The rule sets enabled in the region; the default rules are chosen among them.
        /// </summary>
        public List<HosRuleSet> SelectedHosRuleSets
        {
            get { return _selectedHosRuleSets; }
            // Order matters. The new list is stored first, then both derived lists are announced,
            // and then each default is checked against its fresh list. Example: with {USA rule A,
            // Canadian rule B} selected and A as the USA default, selecting only {B} empties the
            // USA list, so the USA default becomes null. A null default with a non-empty list is
            // also replaced by the list's first item, because Contains(null) is false. A new List
            // instance never equals the old one under reference equality, so Set always notifies
            // here.
            set
            {
                Set(ref _selectedHosRuleSets, value ?? new List<HosRuleSet>());
                OnPropertyChanged("DefaultHosRulesListUsa", false, false);
                OnPropertyChanged("DefaultHosRulesListCanada", false, false);
                if (!DefaultHosRulesListUsa.Contains(DefaultHosRuleSetUsa))
                    DefaultHosRuleSetUsa = DefaultHosRulesListUsa.FirstOrDefault();
                if (!DefaultHosRulesListCanada.Contains(DefaultHosRuleSetCanada))
                    DefaultHosRuleSetCanada = DefaultHosRulesListCanada.FirstOrDefault();
            }
        }

        public List<HosRuleSet> DefaultHosRulesListUsa
        {
            // Rebuilt on every read as a new list of the selected rule sets with a US federal, US
            // state or US federal co-driver jurisdiction. It has no setter, so its change is
            // announced by the SelectedHosRuleSets setter.
            get { return SelectedHosRuleSets.Where(r => r.JurisdictionType == HosRuleSetJurisdictionType.UsFederal || r.JurisdictionType == HosRuleSetJurisdictionType.UsState || r.JurisdictionType == HosRuleSetJurisdictionType.UsFederalCoDriver).ToList(); }
        }

        public List<HosRuleSet> DefaultHosRulesListCanada
        {
            // Same as the USA list, for the three Canadian jurisdiction types.
            get { return SelectedHosRuleSets.Where(r => r.JurisdictionType == HosRuleSetJurisdictionType.Canadian || r.JurisdictionType == HosRuleSetJurisdictionType.CanadianNonFederal || r.JurisdictionType == HosRuleSetJurisdictionType.CanadianExemption).ToList(); }
        }

        public HosRuleSet DefaultHosRuleSetUsa { get { return _defaultHosRuleSetUsa; } set { Set(ref _defaultHosRuleSetUsa, value); } }

        public HosRuleSet DefaultHosRuleSetCanada { get { return _defaultHosRuleSetCanada; } set { Set(ref _defaultHosRuleSetCanada, value); } }

        public bool AllowDefaultEntitySelection { get { return _allowDefaultEntitySelection; } private set { Set(ref _allowDefaultEntitySelection, value); } }

        public Depot DefaultReportingLocation
        {
            get { return _defaultReportingLocation; }
            set
            {
                // The lookup text follows the depot's ToString, and a null depot clears it;
                // setting the text alone leaves the depot unchanged.
                Set(ref _defaultReportingLocation, value);
                DefaultReportingLocationLookupText = value != null ? value.ToString() : null;
            }
        }

        public string DefaultReportingLocationLookupText { get { return _defaultReportingLocationLookupText; } set { Set(ref _defaultReportingLocationLookupText, value); } }

        public bool AllowCoDrivers { get { return _allowCoDrivers; } set { Set(ref _allowCoDrivers, value); } }

        public bool AllowCoDriverUseWhileVehicleInMotion { get { return _allowCoDriverUseWhileVehicleInMotion; } set { Set(ref _allowCoDriverUseWhileVehicleInMotion, value); } }

        public bool AllowDriverToChangeCarrier { get { return _allowDriverToChangeCarrier; } set { Set(ref _allowDriverToChangeCarrier, value); } }

        public bool AllowDriverToChangeRuleSet { get { return _allowDriverToChangeRuleSet; } set { Set(ref _allowDriverToChangeRuleSet, value); } }

        public bool AllowSplitPairings { get { return _allowSplitPairings; } set { Set(ref _allowSplitPairings, value); } }

        public bool AllowAobrdLogEditing { get { return _allowAobrdLogEditing; } set { Set(ref _allowAobrdLogEditing, value); } }

        public bool DefaultEnableDriverCompliance { get { return _defaultEnableDriverCompliance; } set { Set(ref _defaultEnableDriverCompliance, value); } }

        public bool EnableShortHaulExemption { get { return _enableShortHaulExemption; } set { Set(ref _enableShortHaulExemption, value); } }

        public bool AutoSelectShortHaul { get { return _autoSelectShortHaul; } set { Set(ref _autoSelectShortHaul, value); } }

        public bool EnableAdverseWeather { get { return _enableAdverseWeather; } set { Set(ref _enableAdverseWeather, value); } }

        public bool EnableBigDayException { get { return _enableBigDayException; } set { Set(ref _enableBigDayException, value); } }

        public bool AutomaticBigResetSelection { get { return _automaticBigResetSelection; } set { Set(ref _automaticBigResetSelection, value); } }

        public bool EnablePersonalConveyance { get { return _enablePersonalConveyance; } set { Set(ref _enablePersonalConveyance, value); } }

        public bool EnableYardMove { get { return _enableYardMove; } set { Set(ref _enableYardMove, value); } }

        public bool EnablePromptForYardMove { get { return _enablePromptForYardMove; } set { Set(ref _enablePromptForYardMove, value); } }

        public bool EnableRestrictYardMove { get { return _enableRestrictYardMove; } set { Set(ref _enableRestrictYardMove, value); } }

        public bool EnableYardMoveGeoFence { get { return _enableYardMoveGeoFence; } set { Set(ref _enableYardMoveGeoFence, value); } }

        public bool EnableYardMovePowerCycle { get { return _enableYardMovePowerCycle; } set { Set(ref _enableYardMovePowerCycle, value); } }

        public bool EnableYardMoveSpeed { get { return _enableYardMoveSpeed; } set { Set(ref _enableYardMoveSpeed, value); } }

        public string FleetName { get { return _fleetName; } set { Set(ref _fleetName, value); } }

        public bool EnablePrefilledDriverDutyStatusComments { get { return _enablePrefilledDriverDutyStatusComments; } set { Set(ref _enablePrefilledDriverDutyStatusComments, value); } }

        public bool EnablePrefilledHostEditorComments { get { return _enablePrefilledHostEditorComments; } set { Set(ref _enablePrefilledHostEditorComments, value); } }

        public bool EnablePrefilledMobileEditorComments { get { return _enablePrefilledMobileEditorComments; } set { Set(ref _enablePrefilledMobileEditorComments, value); } }

        public bool EnablePrefilledMobileRemarksComments { get { return _enablePrefilledMobileRemarksComments; } set { Set(ref _enablePrefilledMobileRemarksComments, value); } }

        public ObservableCollection<HosPrefillComment> PrefillComments { get; private set; }

        /// <summary>
        /// Passes false as saveChanges, since picking a comment in the list is not an edit of the
        /// settings.
        /// </summary>
        public HosPrefillComment SelectedPrefillComment { get { return _selectedPrefillComment; } set { Set(ref _selectedPrefillComment, value, false); } }

        public ICommand AddCommentCommand { get; private set; }

        public ICommand EditCommentCommand { get; private set; }

        public ICommand DeleteCommentCommand { get; private set; }

        #endregion

        #region Public Methods

        public void Populate(
            OverrideViewModel regionOverrideViewModel,
            Common.Core.Models.Region region,
            HosSettings item,
            ComplianceAddressViewModel complianceAddressViewModel,
            bool allowDefaultEntitySelection,
            EntityEditState editState)
        {
            // Keeps the copy returned by Copy rather than the passed instance; the address child
            // later gets a separate copy.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);
            AllowDefaultEntitySelection = allowDefaultEntitySelection;

            // Fetched only on the first call, so later calls select from the same HosRuleSet
            // objects the Contains checks in the SelectedHosRuleSets setter compare against.
            if (HosRuleSets == null)
            {
                HosRuleSets = _hosDataService.GetHosRuleSets().OrderBy(r => r.LocalizedName).ToList();
            }

            // EnabledRules is a semicolon-separated list of rule set codes; null counts as empty
            // and empty entries are dropped. Example: "3;;7" gives ["3", "7"]. The next line then
            // selects the rule sets whose code text matches, in HosRuleSets order, and silently
            // skips codes with no rule set.
            var enabledCodes = (item.EnabledRules ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            SelectedHosRuleSets = HosRuleSets.Where(r => enabledCodes.Contains(r.HosRuleSetCode.ToString())).ToList();
            // The setter call above may already have picked a default; this replaces it with the
            // stored code's rule set when that set is enabled for the USA, otherwise with the
            // first USA rule, or null if none.
            DefaultHosRuleSetUsa = DefaultHosRulesListUsa.FirstOrDefault(r => r.HosRuleSetCode.ToString() == item.DefaultRuleUsa) ?? DefaultHosRulesListUsa.FirstOrDefault();
            DefaultHosRuleSetCanada = DefaultHosRulesListCanada.FirstOrDefault(r => r.HosRuleSetCode.ToString() == item.DefaultRuleCanada) ?? DefaultHosRulesListCanada.FirstOrDefault();
            DefaultReportingLocation = EntityLookupTool.LookupEntityByKey<Depot>(item.DefaultReportingLocationEntityKey, false, false);

            AllowCoDrivers = item.AllowCoDrivers;
            AllowCoDriverUseWhileVehicleInMotion = item.AllowCoDriverUseWhileVehicleInMotion;
            AllowDriverToChangeCarrier = item.AllowDriverToChangeCarrier;
            AllowDriverToChangeRuleSet = item.AllowDriverToChangeRuleSet;
            AllowSplitPairings = item.AllowSplitPairings;
            AllowAobrdLogEditing = item.AllowAobrdLogEditing;
            DefaultEnableDriverCompliance = item.DefaultEnableDriverCompliance;
            EnableShortHaulExemption = item.EnableShortHaulExemption;
            AutoSelectShortHaul = item.AutoSelectShortHaul;
            EnableAdverseWeather = item.EnableAdverseWeather;
            EnableBigDayException = item.EnableBigDayException;
            AutomaticBigResetSelection = item.AutomaticBigResetSelection;
            EnablePersonalConveyance = item.EnablePersonalConveyance;
            EnableYardMove = item.EnableYardMove;
            EnablePromptForYardMove = item.EnablePromptForYardMove;
            EnableRestrictYardMove = item.EnableRestrictYardMove;
            EnableYardMoveGeoFence = item.EnableYardMoveGeoFence;
            EnableYardMovePowerCycle = item.EnableYardMovePowerCycle;
            EnableYardMoveSpeed = item.EnableYardMoveSpeed;

            // A null fleet name is shown as an empty string.
            FleetName = item.FleetName ?? string.Empty;
            // The address child gets its own override copy, built with its own property names.
            OrganizationAddressViewModel.Populate(item.OrganizationAddress, RegionOverrideViewModel.Copy(OrganizationAddressViewModel, "OrganizationAddress", "Hos.OrganizationAddress"));

            EnablePrefilledDriverDutyStatusComments = IsPrefilled(item.ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefill);
            EnablePrefilledHostEditorComments = IsPrefilled(item.ListOfHosPrefillCommentPermissionType_HostEditorPrefill);
            EnablePrefilledMobileEditorComments = IsPrefilled(item.ListOfHosPrefillCommentPermissionType_MobileEditorPrefill);
            EnablePrefilledMobileRemarksComments = IsPrefilled(item.ListOfHosPrefillCommentPermissionType_MobileRemarksPrefill);
            // Cleared first so repeated Populate calls do not pile up comments; a null array adds
            // none.
            PrefillComments.Clear();
            foreach (var comment in item.PrefillComments ?? new HosPrefillComment[0])
            {
                PrefillComments.Add(comment);
            }

            // Cleared last, after every setter above has run, so the freshly loaded state counts
            // as unchanged.
            HasUnsavedChanges = false;
        }

        public void Prepare(Common.Core.Models.Region region, HosSettings item)
        {
            // Inverse of the parsing in Populate. Selected rule sets with codes 3 and 7 give
            // "3;7", in SelectedHosRuleSets order.
            item.EnabledRules = string.Join(";", SelectedHosRuleSets.Select(r => r.HosRuleSetCode));
            item.DefaultRuleUsa = DefaultHosRuleSetUsa != null ? DefaultHosRuleSetUsa.HosRuleSetCode.ToString() : string.Empty;
            // Compared before DefaultRuleCanada is overwritten, so the old value is kept only when
            // the Canadian default really changes. Example: the stored value is "5" and the chosen
            // code is 8, so Previous becomes "5" and the current value "8". If nothing changes,
            // Previous keeps whatever it held.
            if (item.DefaultRuleCanada != (DefaultHosRuleSetCanada != null ? DefaultHosRuleSetCanada.HosRuleSetCode.ToString() : string.Empty))
            {
                item.DefaultRuleCanadaPrevious = item.DefaultRuleCanada;
            }
            item.DefaultRuleCanada = DefaultHosRuleSetCanada != null ? DefaultHosRuleSetCanada.HosRuleSetCode.ToString() : string.Empty;
            // The USA default wins; without one the Canadian default is used, which may itself be
            // empty.
            item.DefaultRule = item.DefaultRuleUsa != string.Empty ? item.DefaultRuleUsa : item.DefaultRuleCanada;
            // No depot gives a null key.
            item.DefaultReportingLocationEntityKey = DefaultReportingLocation != null ? DefaultReportingLocation.EntityKey : (long?)null;

            item.AllowCoDrivers = AllowCoDrivers;
            item.AllowCoDriverUseWhileVehicleInMotion = AllowCoDriverUseWhileVehicleInMotion;
            item.AllowDriverToChangeCarrier = AllowDriverToChangeCarrier;
            item.AllowDriverToChangeRuleSet = AllowDriverToChangeRuleSet;
            item.AllowSplitPairings = AllowSplitPairings;
            item.AllowAobrdLogEditing = AllowAobrdLogEditing;
            item.DefaultEnableDriverCompliance = DefaultEnableDriverCompliance;
            item.EnableShortHaulExemption = EnableShortHaulExemption;
            item.AutoSelectShortHaul = AutoSelectShortHaul;
            item.EnableAdverseWeather = EnableAdverseWeather;
            item.EnableBigDayException = EnableBigDayException;
            item.AutomaticBigResetSelection = AutomaticBigResetSelection;
            item.EnablePersonalConveyance = EnablePersonalConveyance;
            item.EnableYardMove = EnableYardMove;
            item.EnablePromptForYardMove = EnablePromptForYardMove;
            item.EnableRestrictYardMove = EnableRestrictYardMove;
            item.EnableYardMoveGeoFence = EnableYardMoveGeoFence;
            item.EnableYardMovePowerCycle = EnableYardMovePowerCycle;
            item.EnableYardMoveSpeed = EnableYardMoveSpeed;

            item.FleetName = FleetName;
            item.OrganizationAddress = OrganizationAddressViewModel.Prepare();

            // Each list keeps its other entries and gets the pre-filled permission only when its
            // flag is on. Example: ["X", "Prefilled"] with the flag off becomes ["X"], and ["X"]
            // with it on becomes ["X", "Prefilled"].
            item.ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefill = PermissionTypes(item.ListOfHosPrefillCommentPermissionType_DriverDutyStatusPrefill, EnablePrefilledDriverDutyStatusComments);
            item.ListOfHosPrefillCommentPermissionType_HostEditorPrefill = PermissionTypes(item.ListOfHosPrefillCommentPermissionType_HostEditorPrefill, EnablePrefilledHostEditorComments);
            item.ListOfHosPrefillCommentPermissionType_MobileEditorPrefill = PermissionTypes(item.ListOfHosPrefillCommentPermissionType_MobileEditorPrefill, EnablePrefilledMobileEditorComments);
            item.ListOfHosPrefillCommentPermissionType_MobileRemarksPrefill = PermissionTypes(item.ListOfHosPrefillCommentPermissionType_MobileRemarksPrefill, EnablePrefilledMobileRemarksComments);
            // Stored as a new array, so later edits to the observable collection do not reach the
            // item.
            item.PrefillComments = PrefillComments.ToArray();

            // Cleared because the current values now match what was written to the item.
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // The address is checked first; if it fails, its result is returned and the base
            // validation is not run.
            var validationResult = OrganizationAddressViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            return base.Validate();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Equal values, by the type's default comparer, return early without a notification.
        /// CallerMemberName supplies the property name, and saveChanges is passed on to
        /// OnPropertyChanged.
        /// </summary>
        private void Set<T>(ref T field, T value, bool saveChanges = true, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            OnPropertyChanged(propertyName, saveChanges);
        }

        private static bool IsPrefilled(string[] permissions)
        {
            // A null list counts as not pre-filled.
            return permissions != null && permissions.Contains(PrefilledPermission);
        }

        private static string[] PermissionTypes(string[] current, bool prefilled)
        {
            // All copies of the pre-filled entry are dropped before it is re-added, so it appears
            // at most once. A null list yields just that entry, or an empty array.
            var types = (current ?? new string[0]).Where(t => t != PrefilledPermission).ToList();
            if (prefilled)
            {
                types.Add(PrefilledPermission);
            }
            return types.ToArray();
        }

        // Opens the pre-filled comment dialog on a comment (null for a new one); the comment it saves replaces it in the list
        private void ShowCommentView(HosPrefillComment comment)
        {
            // A new view and view model are resolved on every call, so no dialog state carries
            // over between openings.
            var view = _container.Resolve<IHosPrefillCommentView>();
            var viewModel = view.ViewModel;

            viewModel.EnablePrefilledDriverDutyStatusComments = EnablePrefilledDriverDutyStatusComments;
            viewModel.EnablePrefilledHostEditorComments = EnablePrefilledHostEditorComments;
            viewModel.EnablePrefilledMobileEditorComments = EnablePrefilledMobileEditorComments;
            viewModel.EnablePrefilledMobileRemarksComments = EnablePrefilledMobileRemarksComments;
            // The editing comments section shows when either the host editor or the mobile editor
            // flag is on.
            viewModel.IsDutyStatusVisible = EnablePrefilledDriverDutyStatusComments;
            viewModel.IsEditingCommentsVisible = EnablePrefilledHostEditorComments || EnablePrefilledMobileEditorComments;
            viewModel.IsMobileRemarksVisible = EnablePrefilledMobileRemarksComments;
            // The dialog gets a snapshot array, not the live collection.
            viewModel.PrefillComments = PrefillComments.ToArray();
            viewModel.InitialComment = comment;
            viewModel.Populate(comment);
            // Runs only on a successful close. PrepareItem fills a new comment, which replaces the
            // original at its index. It is appended instead when adding, or when the edited
            // comment is no longer in the list. The new comment then becomes the selection.
            viewModel.RequestCloseSuccess += (sender, e) =>
            {
                var saved = new HosPrefillComment();
                viewModel.PrepareItem(ref saved);

                var index = comment != null ? PrefillComments.IndexOf(comment) : -1;
                if (index >= 0)
                {
                    PrefillComments[index] = saved;
                }
                else
                {
                    PrefillComments.Add(saved);
                }

                SelectedPrefillComment = saved;
                OnPropertyChanged("PrefillComments");
            };

            // The handler is attached before the view is handed to RegionTool, so it is in place
            // whenever the dialog closes.
            RegionTool.AddView(view);
        }

        private void AddCommentExecute()
        {
            ShowCommentView(null);
        }

        private void EditCommentExecute()
        {
            ShowCommentView(SelectedPrefillComment);
        }

        private void DeleteCommentExecute()
        {
            // The delete command can run only with a comment selected. Clearing the selection
            // afterwards disables Edit and Delete until another comment is picked.
            PrefillComments.Remove(SelectedPrefillComment);
            SelectedPrefillComment = null;
            OnPropertyChanged("PrefillComments");
        }

        #endregion
    }
}
