/*
 * Backs a dialog where the user picks a business unit, a region within it and optionally a depot,
 * then applies the choice when the dialog's command runs. The constructor loads accessible
 * business units and regions and keeps only units that own a region. Assigning CurrentBusinessUnit
 * then cascades: it fills the region list and picks a region, and the region setter reloads depots
 * and picks a depot. The selection reached by that cascade is snapshotted, and the command
 * compares the final selection with the snapshot. From that comparison it announces a business
 * unit switch through an event, changes region or depot through the context services, or only
 * saves defaults. A business unit whose default culture differs from the thread culture flags a
 * restart and leads to saving a culture preference.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using CoreProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Validate rejects lookup text that matched no region and rejects any parent region.
    /// ChangeRegionContextCanExecute forwards the base class's IsValid to enable the switch
    /// command.
    /// </summary>
    public class RegionContextViewModel : BaseDialogViewModel, IRegionContextViewModel
    {
        private readonly IBusinessUnitDataService _businessUnitDataService;
        private readonly IRegionDataService _regionDataService;
        private readonly IEntityDataService<Depot> _depotDataService;
        private readonly IRegionContextService _regionContextService;
        private readonly IDepotContextService _depotContextService;

        /// <summary>
        /// Only its BusinessUnitEntityKey and RegionEntityKey are read, to preselect the business
        /// unit and region.
        /// </summary>
        private readonly SingleRegionContext _currentRegionContext;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Snapshots of the selection reached during construction. BusinessUnitHasChanged,
        /// RegionHasChanged and DepotHasChanged compare against them. They stay null if the
        /// constructor returns early.
        /// </summary>
        private readonly BusinessUnit _initialBusinessUnit;
        private readonly Region _initialRegion;
        private readonly Depot _initialDepot;

        private List<Region> _regionsInCurrentBusinessUnit;
        private List<Depot> _depotsInCurrentRegion;
        private BusinessUnit _currentBusinessUnit;
        private BusinessUnit _defaultBusinessUnit;
        private Region _currentRegion;
        private Region _defaultRegion;
        private Depot _currentDepot;
        private Depot _defaultDepot;
        /// <summary>
        /// Besides the user's choice, the CurrentBusinessUnit setter forces this on when a culture
        /// mismatch requires a restart.
        /// </summary>
        private bool _setAsDefault;
        /// <summary>
        /// Set only by the culture check in the CurrentBusinessUnit setter; it decides whether the
        /// culture preference is saved and which confirmation question is asked.
        /// </summary>
        private bool _mustRestartApplication;
        /// <summary>
        /// Starts empty so that Validate does not report an unmatched region before anything is
        /// typed.
        /// </summary>
        private string _regionLookupText = String.Empty;
        private string _regionValidationText = String.Empty;


        public RegionContextViewModel(
            IBusinessUnitDataService businessUnitDataService,
            IRegionDataService regionDataService,
            IEntityDataService<Depot> depotDataService,
            ITitleViewModel titleInfo,
            SingleRegionContext currentRegionContext,
            IRegionContextService regionContextService,
            IDepotContextService depotContextService,
            IUnityContainer container,
            ICustomLogger logger) : base(titleInfo)
        {
            _businessUnitDataService = businessUnitDataService;
            _regionDataService = regionDataService;
            _depotDataService = depotDataService;
            _regionContextService = regionContextService;
            _depotContextService = depotContextService;
            _container = container;
            _logger = logger;

            _currentRegionContext = currentRegionContext;

            var businessUnitsRetrievalOptions = new RetrievalOptions
            {
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.Exclude,
                Type = typeof(BusinessUnit).Name
            };

            // The property is static, so each new instance overwrites the set seen by every other
            // instance. With no accessible units, construction stops here, leaving
            // AllBusinessUnits, the snapshots and the command null and the title unset.
            BusinessUnitsCompleteSet = _businessUnitDataService.RetrieveAccessibleBusinessUnits();

            if (BusinessUnitsCompleteSet.Count == 0)
            {
                return;
            }

            businessUnitsRetrievalOptions.Type = typeof (Region).Name;

            // Each read of AllRegions calls the region service again. An empty result ends
            // construction the same way as having no business units.
            if (AllRegions.Count == 0)
            {
                return;
            }

            // Only units owning at least one accessible region are offered. For example, units A
            // and B with regions only under A yield [A].
            AllBusinessUnits =
                new List<BusinessUnit>(
                    BusinessUnitsCompleteSet.Where(bu => AllRegions.Any(r => r.BusinessUnitEntityKey == bu.EntityKey)));

            AllBusinessUnits.Sort((a, b) => a.Identifier.CompareTo(b.Identifier));

            // Runs the CurrentBusinessUnit setter; if Find returns null, the setter falls back to
            // the first sorted unit. This also selects a region and, with depot permission, a
            // depot. It may set MustRestartApplication and SetAsDefault before the dialog is
            // shown.
            CurrentBusinessUnit = AllBusinessUnits.Find(bu => bu.EntityKey == currentRegionContext.BusinessUnitEntityKey);

            var businessUnitKey = regionContextService.DefaultRegionContext.BusinessUnitEntityKey;
            var regionKey = regionContextService.DefaultRegionContext.RegionEntityKey;

            // Both setters log a warning when no matching default is found among the offered units
            // or regions.
            DefaultBusinessUnit = AllBusinessUnits.FirstOrDefault(bu => bu.EntityKey == businessUnitKey);
            DefaultRegion = AllRegions.FirstOrDefault(r => r.EntityKey == regionKey);

            DefaultDepot = _depotContextService.DefaultDepotContext != null
                ? _depotContextService.DefaultDepotContext.Depot
                : null;

            // Must follow the CurrentBusinessUnit assignment so that the snapshots hold the
            // preselected values rather than nulls. The backing fields are read because the
            // cascade wrote them.
            _initialBusinessUnit = _currentBusinessUnit;
            _initialRegion = _currentRegion;
            _initialDepot = _currentDepot;

            SwitchToCurrentRegionContextCommand = new DelegateCommandEx<object>(
                ChangeRegionContextExecute, ChangeRegionContextCanExecute, true);

            TitleInfo.Title = ProjectResources.RegionContextTitle;
        }

        public override ValidationResult Validate()
        {
            var valid = new ValidationResult(true, null);

            // A null region with non-empty lookup text means the typed text matched nothing.
            // Because the CurrentRegion setter leaves the lookup text unchanged on null, a region
            // cleared after an earlier choice also ends up here.
            if ((null == CurrentRegion)
                && !string.IsNullOrEmpty(RegionLookupText))
            {
                RegionValidationText = String.Empty;

                return new ValidationResult(false, string.Format(
                    CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.RegionEntityTitleSingular));
            }

            // A parent region can appear in the list but is rejected as a context. Only this
            // branch writes a message into RegionValidationText.
            if ((null != CurrentRegion) && CurrentRegion.IsParentRegion)
            {
                RegionValidationText = CoreProjectResources.RegionCannotBeNullOrParentRegion;

                return new ValidationResult(false, string.Format(
                    CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.RegionCannotBeNullOrParentRegion));
            }

            return valid;
        }

        /// <summary>
        /// Not cached here: every read, including each lambda evaluation in the constructor and
        /// setters, calls RetrieveAccessibleRegionsWithParent.
        /// </summary>
        public List<Region> AllRegions => _regionDataService.RetrieveAccessibleRegionsWithParent();

        /// <summary>
        /// Sorted by Identifier; stays null if the constructor returned early.
        /// </summary>
        public List<BusinessUnit> AllBusinessUnits { get; private set; }

        public List<Region> RegionsInCurrentBusinessUnit
        {
            get => _regionsInCurrentBusinessUnit;
            private set
            {
                _regionsInCurrentBusinessUnit = value;
                OnPropertyChanged(nameof(RegionsInCurrentBusinessUnit));
            }
        }

        public List<Depot> DepotsInCurrentRegion
        {
            get { return _depotsInCurrentRegion; }
            private set
            {
                _depotsInCurrentRegion = value;
                OnPropertyChanged(nameof(DepotsInCurrentRegion));
            }
        }

        public BusinessUnit CurrentBusinessUnit
        {
            get => _currentBusinessUnit;
            set
            {
                if (value == null)
                {
                    // Null maps to the first unit, so AllBusinessUnits must hold at least one
                    // entry whenever null is assigned.
                    value = AllBusinessUnits[0];
                }

                // Assigned before CurrentRegion below so that the depot refresh inside the
                // CurrentRegion setter builds its context with this new unit.
                _currentBusinessUnit = value;

                RegionsInCurrentBusinessUnit = new List<Region>(AllRegions.Where(region =>
                    region.BusinessUnitEntityKey == _currentBusinessUnit.EntityKey));

                // Preference order: the region of the context passed to the constructor, else the
                // first non-parent region, else the first region, else null. For example, context
                // region 7 with regions [parent 3, child 5] selects 5.
                var region =
                    RegionsInCurrentBusinessUnit.Find(
                        r => r.EntityKey == _currentRegionContext.RegionEntityKey);

                if (region != null)
                {
                    CurrentRegion = region;
                }
                else if (RegionsInCurrentBusinessUnit.Count > 0)
                {
                    //default to the first non-parent region if available.

                    CurrentRegion = RegionsInCurrentBusinessUnit.FirstOrDefault(r => r.IsParentRegion == false) ?? 
                                    RegionsInCurrentBusinessUnit[0];
                }
                else
                {
                    CurrentRegion = null;
                }

                //  handle the situation where the current thread culture
                //  doesn't match the default culture for the new BU... 
                //  tell the user that the application must be reentered...

                var cultureReader = new CulturePreferences(_container.Resolve<IClientConfigurationDataService>());

                cultureReader.Deserialize();

                // A culture chosen by the user takes precedence, so the unit's default culture is
                // compared only when none was chosen. For example, a thread culture of en-US
                // against a default of fr-FR sets MustRestartApplication and forces SetAsDefault
                // on. Otherwise MustRestartApplication keeps its earlier value.
                if (!cultureReader.CultureSetByUser)
                {
                    MustRestartApplication =
                        (Thread.CurrentThread.CurrentCulture.Name != _currentBusinessUnit.Defaults.CultureName);

                    if (MustRestartApplication)
                    {
                        SetAsDefault = true;
                    }
                }

                OnPropertyChanged(nameof(CurrentBusinessUnit));
            }
        }


        /// <summary>
        /// Static, so shared across all instances of this view model and replaced by each
        /// constructor run.
        /// </summary>
        public static List<BusinessUnit> BusinessUnitsCompleteSet { get; private set; }

        public bool MustRestartApplication
        {
            get => _mustRestartApplication;
            set
            {
                if (_mustRestartApplication != value)
                {
                    _mustRestartApplication = value;
                    OnPropertyChanged(nameof(MustRestartApplication));
                }
            }
        }

        public Region CurrentRegion
        {
            get => _currentRegion;
            set
            {
                _currentRegion = value;

                if (null != value)
                {
                    // The backing field is written directly, so no RegionLookupText change
                    // notification is raised here. On null, the previous text stays, which
                    // Validate then treats as an unmatched entry.
                    _regionLookupText = value.ToString();
                }

                // Depots are reloaded only with depot permission; otherwise DepotsInCurrentRegion
                // and CurrentDepot keep their previous values.
                if (UserPermissions.HasDepotInRegionContext)
                {
                    var context = new SingleRegionContext
                    {
                        BusinessUnit = CurrentBusinessUnit,
                        Region = value
                    };

                    RefreshDepotsByContext(context);
                }

                OnPropertyChanged(nameof(CurrentRegion));
            }
        }

        public string RegionLookupText
        {
            get => _regionLookupText;
            set
            {
                if (_regionLookupText != value)
                {
                    _regionLookupText = value;
                    OnPropertyChanged(nameof(RegionLookupText));
                }
            }
        }

        public string RegionValidationText
        {
            get => _regionValidationText;
            set
            {
                if (_regionValidationText != value)
                {
                    _regionValidationText = value;
                    OnPropertyChanged(nameof(RegionValidationText));
                }
            }
        }

        public Depot CurrentDepot
        {
            get => _currentDepot;
            set
            {
                _currentDepot = value;
                OnPropertyChanged(nameof(CurrentDepot));
            }
        }


        public BusinessUnit DefaultBusinessUnit
        {
            get => _defaultBusinessUnit;
            set
            {
                if (null == value)
                {
                    _logger.LogWarning("Default BusinessUnit is null.");
                }

                _defaultBusinessUnit = value;
                OnPropertyChanged(nameof(DefaultBusinessUnit));
            }
        }

        public Region DefaultRegion
        {
            get => _defaultRegion;
            set
            {
                if (null == value)
                {
                    _logger.LogWarning("Default Region is null.");
                }

                _defaultRegion = value;
                OnPropertyChanged(nameof(DefaultRegion));
            }
        }

        public Depot DefaultDepot
        {
            get => _defaultDepot;
            set
            {
                _defaultDepot = value;
                OnPropertyChanged(nameof(DefaultDepot));
            }
        }

        public bool SetAsDefault
        {
            get => _setAsDefault;
            set
            {
                if (_setAsDefault != value)
                {
                    _setAsDefault = value;
                    OnPropertyChanged(nameof(SetAsDefault));
                }
            }
        }

        /// <summary>
        /// Always true, so setting defaults is never disabled by this view model.
        /// </summary>
        public bool CanSetAsDefault => true;

        public bool IsDepotSelectorEnabled => UserPermissions.HasDepotInRegionContext;

        public ICommand SwitchToCurrentRegionContextCommand { get; private set; }

        /// <summary>
        /// The command is enabled whenever the base class reports the view model valid.
        /// </summary>
        private bool ChangeRegionContextCanExecute(object o)
        {
            return IsValid;
        }

        private void ChangeRegionContextExecute(object o)
        {
            // The dialog is asked to close first, before any question box or context change below.
            FireRequestClose(o);

            // When the unit is unchanged but a culture mismatch was flagged, the preference is
            // saved without asking. The restart question appears only with a unit change.
            if (_mustRestartApplication && !BusinessUnitHasChanged)
            {
                SaveCulturePreference();
            }


            if (BusinessUnitHasChanged)
            {
                var messageService = _container.Resolve<IUserMessageService>();

                // The restart question replaces the plain unit-change question when the new unit's
                // culture differs from the thread culture.
                var result =
                    (_mustRestartApplication
                        ? messageService.AskQuestion(ProjectResources.ConfirmApplicationRestartMessage,
                            ProjectResources.ConfirmApplicationRestartTitle, MessageBoxButton.YesNo)
                        : messageService.AskQuestion(ProjectResources.ConfirmBusinessUnitChangeMessage,
                            ProjectResources.ConfirmBusinessUnitChangeTitle, MessageBoxButton.YesNo));

                // On No, nothing is applied at all, not even a region or depot change, because the
                // else branch below is not reached.
                if (result == MessageBoxResult.Yes)
                {
                    if (_mustRestartApplication)
                    {
                        SaveCulturePreference();
                    }

                    SetupBusinessUnitContextChangedEvent(_mustRestartApplication);
                }
            }
            else
            {
                // Exactly one action runs, in this order: a region change carrying the current
                // depot, else a depot change, else saving the current contexts as default.
                if (RegionHasChanged)
                {
                    var singleRegionContext = new SingleRegionContext
                    {
                        BusinessUnitEntityKey = CurrentBusinessUnit.EntityKey,
                        RegionEntityKey = CurrentRegion.EntityKey
                    };

                    var depotContext = new DepotContext(CurrentDepot);

                    _regionContextService.ChangeRegionContext(
                        singleRegionContext, depotContext, SetAsDefault, isInitialRegionContext: false);

                }
                else if (DepotHasChanged)
                {
                    _depotContextService.ChangeDepot(CurrentDepot, SetAsDefault, true);
                }
                else if (SetAsDefault)
                {
                    _regionContextService.SetCurrentContextAsDefault();
                    _depotContextService.SetCurrentContextAsDefault();
                }
            }
        }

        private void SaveCulturePreference()
        {
            //  save off the culture if it's one that's installed under the installation directory.
            //  otherwise, force the download screen to show up on the next run in order to satisfy
            //  the user's culture preference.

            var installedCultures = _container.Resolve<ILocalizedCultures>();

            // CultureInfo.GetCultureInfo throws CultureNotFoundException if the unit's default
            // culture name is not recognized.
            var requestedCultureInstalled =
                installedCultures.IsCultureInstalled(
                    CultureInfo.GetCultureInfo(_currentBusinessUnit.Defaults.CultureName));

            var prefs =
                new CulturePreferences(_container.Resolve<IClientConfigurationDataService>());

            // Existing preferences are loaded first so that the Serialize call below writes them
            // back with only the culture and, possibly, the update flag changed.
            prefs.Deserialize();

            if (!requestedCultureInstalled)
            {
                // Flags that the requested culture is not installed, as described above, without
                // preventing the culture name from being stored.
                prefs.RequiresUpdate = true;
            }

            prefs.CultureInfo = _currentBusinessUnit.Defaults.CultureName;
            prefs.Serialize();
        }

        /// <summary>
        /// Builds the new contexts, releases the user's own planning session lock where applicable,
        /// then publishes BusinessUnitContextChangedEvent. The closeApp flag travels in the payload
        /// as CloseApplication.
        /// </summary>
        private void SetupBusinessUnitContextChangedEvent(bool closeApp)
        {
            var regionContext = new SingleRegionContext
            {
                BusinessUnitEntityKey = CurrentBusinessUnit.EntityKey,
                RegionEntityKey = CurrentRegion.EntityKey
            };

            var depotContext = new DepotContext(CurrentDepot);

            if (UserPermissions.HasSaveOnDemand)
            {
                // Only a stored session (positive key) locked by the signed-in user is unlocked.
                // Sessions that are unlocked or locked by someone else are left alone.
                if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.EntityKey > 0)
                {
                    if (PlanningSessionContext.Current.Session.LockedByUserEntityKey.HasValue)
                    {
                        if (PlanningSessionContext.Current.Session.LockedByUserEntityKey.Value ==
                            _container.Resolve<UserSession>().User.EntityKey)
                        {
                            // unlock the planning session...

                            _logger.LogDebug(string.Format("Unlocking {0}", PlanningSessionContext.Current.Session));

                            var dataService = ServiceLocator.Current.GetInstance<PlanningSessionDataService>();

                            // The session returned by the data service replaces the cached one, so
                            // the lock check below inspects the service's result.
                            PlanningSessionContext.Current.Session =
                                dataService.UnlockPlanningSession(PlanningSessionContext.Current.Session,
                                    false, null);

                            // A lock still present after the call is logged as an error, but the
                            // event is published regardless.
                            if (PlanningSessionContext.Current.Session.LockedByUserEntityKey.HasValue)
                            {
                                _logger.LogError(string.Format("Failed to unlock {0}",
                                    PlanningSessionContext.Current.Session), false);
                            }
                            else
                            {
                                // update the cached set...

                                PlanningSessionContext.CacheInitialized = false;
                                // Only after a successful unlock are the cache and the
                                // prior-session failure flag reset.
                                PlanningSessionContext.FailedToUnlockUsersPriorSession = false;
                            }
                        }
                    }
                }
            }

            // The event carries the SetAsDefault choice as MakeDefault, so subscribers decide how
            // the switch and the default are applied.
            var eventAggregator = _container.Resolve<EventAggregator>();
            var ev = eventAggregator.GetEvent<BusinessUnitContextChangedEvent>();
            ev.Publish(new RegionContextChangedEventPayload()
            {
                RegionContext = regionContext,
                DepotContext = depotContext,
                MakeDefault = SetAsDefault,
                CloseApplication = closeApp
            });
        }

        /// <summary>
        /// Reloads the depot list for the given business unit and region and reselects the current
        /// global depot if it is in that list.
        /// </summary>
        private void RefreshDepotsByContext(SingleRegionContext context)
        {
            // The context is assigned to the depot service before Retrieve, which is called
            // without any other region argument.
            _depotDataService.RegionContextOverride = context;

            var orderInfo = new SortingDetail
            {
                Direction = SortingDetail.OrderType.Ascending,
                Property = ((Depot)null).GetProperty<Depot, String>(r => r.Identifier).Name
            };

            DepotsInCurrentRegion = _depotDataService.Retrieve(new RetrievalOptions
            {
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.Exclude,
                Type = typeof(Depot).Name,
                Order = new[] {orderInfo}
            }, null);

            // If the depot of the global DepotContext is not in the new list, CurrentDepot becomes
            // null. DepotHasChanged counts that as a change when a depot was initially selected.
            var depotKey = DepotContext.Current.DepotEntityKey;

            CurrentDepot = DepotsInCurrentRegion.FirstOrDefault(d => d.EntityKey == depotKey);
        }

        /// <summary>
        /// Compared by EntityKey, so reselecting the same unit, even as a different object, counts
        /// as unchanged.
        /// </summary>
        private bool BusinessUnitHasChanged => _currentBusinessUnit.EntityKey != _initialBusinessUnit.EntityKey;

        /// <summary>
        /// A null current region never counts as changed; a null initial region counts as changed
        /// once any region is selected. For example, initial null and current key 5 gives true.
        /// </summary>
        private bool RegionHasChanged => _currentRegion != null && _currentRegion.EntityKey != _initialRegion?.EntityKey;

        /// <summary>
        /// True when exactly one of the initial and current depots is null, or when both exist with
        /// different keys. Both null gives false.
        /// </summary>
        private bool DepotHasChanged
        {
            get
            {
                var hasChanged = false;

                if (_currentDepot != null)
                {
                    if ((_initialDepot == null) || (_initialDepot.EntityKey != _currentDepot.EntityKey))
                    {
                        hasChanged = true;
                    }
                }
                else if (_initialDepot != null)
                {
                    hasChanged = true;
                }

                return hasChanged;
            }
        }
    }
}
