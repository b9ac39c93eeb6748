/*
 * Backs an editor for a pass's routing attributes. Populate copies a PassAttributes entity into
 * bindable properties and child view models, the user edits them, Validate checks them in a fixed
 * order and returns the first failure, and Prepare writes them back into a PassAttributes for
 * saving. On load, the stored filter tree is split among include, exclude and advanced child
 * editors by each child expression's Group tag; on save, it is rebuilt as one AndExpression
 * carrying the same tags. Several setters keep linked settings consistent, asking the user through
 * the message service when a size flag and a reload route-maximum flag disagree. The depot
 * equipment type quantity list is edited through a popup, a delete command and drag-and-drop
 * reordering.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Base.Temporal;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using CommonResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// Implements IDropViewModel so that rows of the depot equipment type quantity list can be
    /// reordered by dragging. The inherited HasUnsavedChanges, AddChild, OnPropertyChanged and base
    /// Validate are used throughout, and Validate defers to the base only after all of its own
    /// checks pass.
    /// </summary>
    public class PassAttributesViewModel : EditableViewModel, IDropViewModel
    {
        #region Private/Protected Fields

        /// <summary>
        /// Group tags that mark the top-level children of the saved AndExpression. Prepare stamps
        /// them on save and Populate switches on them on load, so if a value changes, filters saved
        /// under the old tag are no longer routed to any editor.
        /// </summary>
        private const String _includeFilterExpressionID = "IncludeFilterExpression";
        private const String _excludeFilterExpressionID = "ExcludeFilterExpression";
        private const String _advancedFilterExpressionID = "AdvancedFilterExpression";
        /// <summary>
        /// Kept as a string and reset to "0" by Populate whenever the edit state is not Existing,
        /// so a new pass opens on the first tab.
        /// </summary>
        private String _tabIndex = "0";
        /// <summary>
        /// Created lazily by the DepotEquipmentTypeQuantities getter, so readers of the property
        /// never see null.
        /// </summary>
        private ObservableCollection<DepotEquipmentTypeQuantity> _depotEquipmentTypeQuantities;
        private SimpleExpressionBase _filter = null;
        private String _routeIdentifierSeed;
        private TimeSpan _adjustStartEarly;
        private TimeSpan _adjustStartLate;
        /// <summary>
        /// Null means no wait limit. The WaitToMakeTimeWindows setter forces this to null when
        /// waiting is turned off and to zero when it is turned on.
        /// </summary>
        private TimeSpan? _maxWaitTimePerStop;
        private TimeSpan _maximumRunTime;
        private TimeSpan? _maximumTravelTime;
        private TimeSpan _postRouteTime;
        private TimeSpan _preRouteTime;
        private TimeSpan _preferredRunTime;
        private TimeSpan? _maxWaitTimeForTimeOfDayRestriction;
        /// <summary>
        /// Nullable, but Populate always assigns it when given an item, and Prepare reads
        /// Start.Value, which needs a value.
        /// </summary>
        private TimeSpan? _start;
        private Boolean _includeServiceTimeInTimeWindowCalculations;
        private Boolean _adjustStartTime;
        private Boolean _assignHelper;
        private Boolean _recalculateBreaksAfterRouteCreation;
        /// <summary>
        /// The three size flags are written directly by PopulateConsiderSizes, bypassing the
        /// confirmation prompts in their setters.
        /// </summary>
        private Boolean _considerSize1 = false;
        private Boolean _considerSize2 = false;
        private Boolean _considerSize3 = false;
        private Boolean _waitToMakeTimeWindows;
        /// <summary>
        /// When these flags are off, Prepare saves the matching percentage as null rather than as
        /// its current number.
        /// </summary>
        private Boolean _useRouteMinimumPercentOfCapacity = false;
        private Boolean _useMinimumPercentOfPreferredTime = false;
        private Boolean _mustMakeAllTimeWindows;
        private Boolean _mustMeetAllRouteMinimums;
        private Boolean _enforceRigidCellBoundaries;
        private Boolean _onlyRouteOrdersInCells = false;
        private Boolean _pickupsAtEnd;
        private Boolean _useEquipmentTypeUsageOrdering;
        private Boolean _usePassReloadTimes;
        private Boolean _allConsideredSizesMustMeetMinRouteCapacity;
        private Boolean _preferEarlierDays;
        private Boolean _isDailyPass;
        private Boolean _isAssignDaysPass;
        private Boolean _enableCompartmentRouting;
        private Boolean _omitStem;
        private Boolean _visualRouteClustering;
        private Double _routeMinimumPercentOfCapacity;
        private Double _minimumPercentOfPreferredTime;
        private Int32? _maxServiceStops;
        /// <summary>
        /// Recomputed by Validate as the sum of positive quantities; other code does not keep it in
        /// step with list edits.
        /// </summary>
        private Int32 _totalQuantities;
        /// <summary>
        /// Only the key is stored. The CellSet getter looks up the entity again on every read, and
        /// HasCellSet therefore also performs a lookup.
        /// </summary>
        private Int64? _cellSetEntityKey = new Int64?();
        /// <summary>
        /// Holds the text shown in the cell set lookup. Validate reports an invalid cell set when
        /// this text is non-empty but no CellSet resolves.
        /// </summary>
        private String _cellSetLookupText = String.Empty;
        private LoadAction _startingLoadAction;
        /// <summary>
        /// Receives cost factor flags: the MustMakeAllTimeWindows and EnforceRigidCellBoundaries
        /// setters push values into it on every assignment.
        /// </summary>
        private IRoutingGoalsViewModel _routingGoalsViewModel;
        private TerritoryLayoutMethod _routeCreationMethod;
        private Boolean _ignoreDayAnchoring;
        private Boolean _ignoreWeekAnchoring;
        private Boolean _showSessionFleetInfo;
        /// <summary>
        /// These enabled flags start true, and nothing in this class changes them after
        /// construction.
        /// </summary>
        private Boolean _startTimeEnabled = true;
        private Boolean _maximumRunTimeEnabled = true;
        private Boolean _maximumTravelTimeEnabled = true;
        private Boolean _preferredRunTimeEnabled = true;
        private String _size1Label;
        private String _size2Label;
        private String _size3Label;
        /// <summary>
        /// Set by Validate to a warning when total equipment quantity exceeds 1000, and to an empty
        /// string otherwise. It does not make validation fail.
        /// </summary>
        private String _validationWarningString;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService _userMessageService;
        private EntityEditState _editState { get; set; }
        private Boolean _lastStopIsDestination;

        #endregion // Private/Protected Fields

        #region Constructors
        /// <summary>
        /// Stores the services and wires the injected child editors, subscribing to reload option
        /// changes, creating the commands and filling the starting load action list. The advanced
        /// filters editor is not registered as a child here; Populate registers it instead.
        /// </summary>
        public PassAttributesViewModel(IUnityContainer container,
                                       ICustomLogger customLogger,
                                       IUserMessageService userMessageService,
                                       IRoutingGoalsViewModel routingGoalsViewModel,
                                       ReloadOptionsViewModel reloadOptionsViewModel,
                                       PassAttributesFiltersViewModel includeFiltersViewModel,
                                       PassAttributesFiltersViewModel excludeFiltersViewModel,
                                       PassAttributesAdvancedFiltersViewModel advancedFiltersViewModel,
                                       IEntityDetailListViewModel<BreakTemplate> breakTemplateDetailListViewModel,
                                       MultiDayRoutingOptionsViewModel multiDayRoutingOptionsViewModel)
        {
            _container = container;
            _customLogger = customLogger;
            _userMessageService = userMessageService;
            _routingGoalsViewModel = routingGoalsViewModel;

            // The size labels are read once here. Their setters raise no PropertyChanged, so a
            // binding shows whatever value the label held when the binding read it.
            Size1Label = BusinessUnitAliasTool.Size1;
            Size2Label = BusinessUnitAliasTool.Size2;
            Size3Label = BusinessUnitAliasTool.Size3;

            ReloadOptionsViewModel = reloadOptionsViewModel;
            // Subscribed so that switching on a route-maximum quantity for a size that is not
            // being considered triggers the prompt in ReloadOptionsViewModel_PropertyChanged.
            ReloadOptionsViewModel.PropertyChanged += ReloadOptionsViewModel_PropertyChanged;
            AddChild(ReloadOptionsViewModel);

            MultiDayRoutingOptionsViewModel = multiDayRoutingOptionsViewModel;
            AddChild(MultiDayRoutingOptionsViewModel);

            this.BreakTemplateDetailListViewModel = breakTemplateDetailListViewModel;
            // The break template list gets its save permission from whether the user may save a
            // DailyPassTemplate; see GetSavePermission.
            BreakTemplateDetailListViewModel.ParentHasSavePermission = PassAttributesViewModel.GetSavePermission();
            AddChild(breakTemplateDetailListViewModel);

            // Initialised before the commands are created, so
            // DeleteSelectedDepotEquipmentTypeQuantitiesCanExecute can read Count without a null
            // check.
            SelectedDepotEquipmentTypeQuantities = new ObservableCollection<DepotEquipmentTypeQuantity>();

            IncludeFiltersViewModel = includeFiltersViewModel;
            // The include and exclude editors share one type. This flag is what distinguishes
            // them, so it must be set before they are populated.
            IncludeFiltersViewModel.IsIncludeFilterViewModel = true;
            AddChild(IncludeFiltersViewModel);

            ExcludeFiltersViewModel = excludeFiltersViewModel;
            ExcludeFiltersViewModel.IsIncludeFilterViewModel = false;
            AddChild(ExcludeFiltersViewModel);

            AdvancedFiltersViewModel = advancedFiltersViewModel;
            // The advanced editor is limited to non-basic expressions.
            AdvancedFiltersViewModel.ExpressionsViewModel.AllowBasicFilter = false;

            AddNewDepotEquipmentTypeQuantitiesCommand = new DelegateCommandEx(AddNewDepotEquipmentTypeQuantitiesExecute,
                                                                              _customLogger,
                                                                              false);
            // The delete command is only enabled while at least one quantity row is selected.
            DeleteSelectedDepotEquipmentTypeQuantitiesCommand = new DelegateCommandEx(DeleteSelectedDepotEquipmentTypeQuantitiesExecute,
                                                                                      DeleteSelectedDepotEquipmentTypeQuantitiesCanExecute,
                                                                                      _customLogger,
                                                                                      true);
            OpenSessionFleetViewCommand = new DelegateCommandEx(OpenSessionFleetViewExecute,
                                                                OpenSessionFleetViewCanExecute,
                                                                _customLogger,
                                                                false);

            // Each load action is paired with its localized name for display, except
            // RetainInventoryAdjusted, which is never offered as a starting action.
            StartingLoadActions = new ObservableCollection<KeyValuePair<LoadAction, String>>();
            foreach (LoadAction action in Enum.GetValues(typeof(LoadAction)))
            {
                if (action != LoadAction.RetainInventoryAdjusted)
                    StartingLoadActions.Add(new KeyValuePair<LoadAction, String>(action, action.ToLocalizedString()));
            }

            // Reload options are shown when multi-day routing is purchased, or when purchasable
            // features are set to be shown regardless of purchase.
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.MultiDayRouting) ||
                PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowReloadOptions = true;
            }

            IsEnabled = true;
        }

        #endregion // Constructors

        #region Public Properties
        public TimeSpan? Start
        {
            get { return _start; }

            set
            {
                // Like most setters here, this one assigns and raises PropertyChanged only when
                // the value actually changes; setting the same value is a no-op.
                if (_start != value)
                {
                    _start = value;
                    OnPropertyChanged(@"Start");
                }
            }
        }

        /// <summary>
        /// Never returns null: if the field was set to null, the next read creates and keeps a new
        /// empty collection, without raising a change notification.
        /// </summary>
        public ObservableCollection<DepotEquipmentTypeQuantity> DepotEquipmentTypeQuantities
        {
            get
            {
                if (_depotEquipmentTypeQuantities == null)
                {
                    _depotEquipmentTypeQuantities = new ObservableCollection<DepotEquipmentTypeQuantity>();
                }

                return _depotEquipmentTypeQuantities;
            }

            set
            {
                if (_depotEquipmentTypeQuantities != value)
                {
                    _depotEquipmentTypeQuantities = value;
                    OnPropertyChanged(@"DepotEquipmentTypeQuantities");
                }
            }
        }

        public ReloadOptionsViewModel ReloadOptionsViewModel { get; private set; }

        public MultiDayRoutingOptionsViewModel MultiDayRoutingOptionsViewModel { get; private set; }

        /// <summary>
        /// Detail list of break templates which may be assigned to the current pass 
        /// attributes
        /// </summary>
        public IEntityDetailListViewModel<BreakTemplate> BreakTemplateDetailListViewModel { get; private set; }

        public PassAttributesFiltersViewModel IncludeFiltersViewModel { get; private set; }

        public PassAttributesFiltersViewModel ExcludeFiltersViewModel { get; private set; }

        public Boolean HasPurchasedAdvancedFiltersLicense
        {
            get
            {
                return UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.RouteSpecificFiltering);
            }
        }

        public PassAttributesAdvancedFiltersViewModel AdvancedFiltersViewModel { get; private set; }

        public ObservableCollection<DepotEquipmentTypeQuantity> SelectedDepotEquipmentTypeQuantities { get; set; }

        public ICommand AddNewDepotEquipmentTypeQuantitiesCommand { get; private set; }

        public ICommand DeleteSelectedDepotEquipmentTypeQuantitiesCommand { get; private set; }

        public ICommand OpenSessionFleetViewCommand { get; private set; }

        /// <summary>
        /// True when include filters exist and at least one later group exists. For example,
        /// include plus advanced only gives true here and false for the second label.
        /// </summary>
        public Boolean ShowAndLabelBetweenFirstGroups
        {
            get
            {
                return IncludeFiltersViewModel.ContainsExpressions &&
                       (ExcludeFiltersViewModel.ContainsExpressions || AdvancedFiltersViewModel.ContainsExpressions);
            }
        }

        /// <summary>
        /// True only when both the exclude and advanced groups have expressions, so an "and" is
        /// shown between them.
        /// </summary>
        public Boolean ShowAndLabelBetweenSecondGroups
        {
            get { return ExcludeFiltersViewModel.ContainsExpressions && AdvancedFiltersViewModel.ContainsExpressions; }
        }

        //use the rigid cell message
        public Boolean ShowUsingRigidCellBoundariesMessage
        {
            get
            {
                return _routingGoalsViewModel is DailyRoutingGoalsViewModel &&
                       EnforceRigidCellBoundaries &&
                       UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Optimization) &&
                       UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AdvancedTerritories);
            }
        }

        public ObservableCollection<KeyValuePair<LoadAction, String>> StartingLoadActions { get; private set;}

        public Boolean ShowReloadOptions { get; set; }

        public Boolean IsEnabled { get; set; }

        public Boolean UseMinimumPercentOfPreferredTime
        {
            get { return _useMinimumPercentOfPreferredTime; }

            // Unlike most setters, this one raises notifications even when the value is unchanged.
            // It also refreshes MustMeetAllRouteMinimumsEnabled, which depends on this flag.
            set
            {
                if (_useMinimumPercentOfPreferredTime != value)
                {
                    _useMinimumPercentOfPreferredTime = value;
                }

                OnPropertyChanged(@"UseMinimumPercentOfPreferredTime");
                OnPropertyChanged(@"MustMeetAllRouteMinimumsEnabled");
            }
        }

        public Boolean UseRouteMinimumPercentOfCapacity
        {
            get { return _useRouteMinimumPercentOfCapacity; }

            // Also refreshes MustMeetAllRouteMinimumsEnabled, which needs both this flag and
            // UseMinimumPercentOfPreferredTime to be on.
            set
            {
                if (_useRouteMinimumPercentOfCapacity != value)
                {
                    _useRouteMinimumPercentOfCapacity = value;
                }

                OnPropertyChanged(@"UseRouteMinimumPercentOfCapacity");
                OnPropertyChanged(@"MustMeetAllRouteMinimumsEnabled");
            }
        }

        public TimeSpan AdjustStartEarly
        {
            get { return _adjustStartEarly; }

            set
            {
                if (_adjustStartEarly != value)
                {
                    _adjustStartEarly = value;
                    OnPropertyChanged(@"AdjustStartEarly");
                }
            }
        }

        public TimeSpan AdjustStartLate
        {
            get { return _adjustStartLate; }

            set
            {
                if (_adjustStartLate != value)
                {
                    _adjustStartLate = value;
                    OnPropertyChanged(@"AdjustStartLate");
                }
            }
        }

        public Boolean AdjustStartTime
        {
            get { return _adjustStartTime; }

            set
            {
                if (_adjustStartTime != value)
                {
                    _adjustStartTime = value;
                    OnPropertyChanged(@"AdjustStartTime");
                }
            }
        }

        public Boolean AssignHelper
        {
            get { return _assignHelper; }

            set
            {
                if (_assignHelper != value)
                {
                    _assignHelper = value;
                    OnPropertyChanged(@"AssignHelper");
                }
            }
        }

        public Boolean LastStopIsDestination
        {
            get
            {
                return _lastStopIsDestination;
            }
            set
            {
                // Compares through the property getter, which returns the same backing field.
                if (LastStopIsDestination != value)
                {
                    _lastStopIsDestination = value;
                    OnPropertyChanged(@"LastStopIsDestination");
                }
            }
        }

        public Boolean RecalculateBreaksAfterRouteCreation
        {
            get { return _recalculateBreaksAfterRouteCreation; }

            set
            {
                if (_recalculateBreaksAfterRouteCreation != value)
                {
                    _recalculateBreaksAfterRouteCreation = value;
                    OnPropertyChanged(@"RecalculateBreaksAfterRouteCreation");
                }
            }
        }

        public Boolean ConsiderSize1
        {
            get { return _considerSize1; }

            set
            {
                if (_considerSize1 != value)
                {
                    // Turning size 1 off while the reload options cap route quantity for size 1
                    // asks the user first. On Yes, both flags become false. On No, the field stays
                    // true, and the notification below makes a bound checkbox show true again.
                    if (!value && ReloadOptionsViewModel.UseMaxRouteQuantitySize1)
                    {
                        // ASK IF THEY WANT TO DISABLE THE ROUTE MAX VALUE
                        if (AskSizeQuestion(SingleRegionContext.Current.BusinessUnit.Size1Alias,
                                            ProjectResources.DisableMaxQuantityPerRouteMessage,
                                            ProjectResources.DisableMaxQuantityPerRouteTitle))
                        {
                            _considerSize1 = value;
                            ReloadOptionsViewModel.UseMaxRouteQuantitySize1 = false;
                        }
                    }
                    else
                    {
                        _considerSize1 = value;
                    }

                    OnPropertyChanged(@"ConsiderSize1");
                }
            }
        }

        public Boolean ConsiderSize2
        {
            get { return _considerSize2; }

            set
            {
                if (_considerSize2 != value)
                {
                    // Same confirmation rule as ConsiderSize1, applied to size 2 and its
                    // route-maximum quantity flag.
                    if (!value && ReloadOptionsViewModel.UseMaxRouteQuantitySize2)
                    {
                        // ASK IF THEY WANT TO DISABLE THE ROUTE MAX VALUE
                        if (AskSizeQuestion(SingleRegionContext.Current.BusinessUnit.Size2Alias,
                                            ProjectResources.DisableMaxQuantityPerRouteMessage,
                                            ProjectResources.DisableMaxQuantityPerRouteTitle))
                        {
                            _considerSize2 = value;
                            ReloadOptionsViewModel.UseMaxRouteQuantitySize2 = false;
                        }
                    }
                    else
                    {
                        _considerSize2 = value;
                    }

                    OnPropertyChanged(@"ConsiderSize2");
                }
            }
        }

        public Boolean ConsiderSize3
        {
            get { return _considerSize3; }

            set
            {
                if (_considerSize3 != value)
                {
                    // Same confirmation rule as ConsiderSize1, applied to size 3 and its
                    // route-maximum quantity flag.
                    if (!value && ReloadOptionsViewModel.UseMaxRouteQuantitySize3)
                    {
                        // ASK IF THEY WANT TO DISABLE THE ROUTE MAX VALUE
                        if (AskSizeQuestion(SingleRegionContext.Current.BusinessUnit.Size3Alias,
                                            ProjectResources.DisableMaxQuantityPerRouteMessage,
                                            ProjectResources.DisableMaxQuantityPerRouteTitle))
                        {
                            _considerSize3 = value;
                            ReloadOptionsViewModel.UseMaxRouteQuantitySize3 = false;
                        }
                    }
                    else
                    {
                        _considerSize3 = value;
                    }
                    
                    OnPropertyChanged(@"ConsiderSize3");
                }
            }
        }

        public SimpleExpressionBase Filter
        {
            get { return _filter; }

            set
            {
                if (_filter != value)
                {
                    _filter = value;
                    OnPropertyChanged(@"Filter");
                }
            }
        }

        public Boolean IncludeServiceTimeInTimeWindowCalculations
        {
            get { return _includeServiceTimeInTimeWindowCalculations; }

            set
            {
                if (_includeServiceTimeInTimeWindowCalculations != value)
                {
                    _includeServiceTimeInTimeWindowCalculations = value;
                    OnPropertyChanged(@"IncludeServiceTimeInTimeWindowCalculations");
                }
            }
        }

        public Int32? MaxServiceStops
        {
            get { return _maxServiceStops; }

            set
            {
                if (_maxServiceStops != value)
                {
                    _maxServiceStops = value;
                    OnPropertyChanged(@"MaxServiceStops");
                }
            }
        }

        public Int32 TotalQuantities
        {
            get { return _totalQuantities; }

            set
            {
                if (_totalQuantities != value)
                {
                    _totalQuantities = value;
                    OnPropertyChanged(@"TotalQuantities");
                }
            }
        }

        public TimeSpan? MaxWaitTimePerStop
        {
            get { return _maxWaitTimePerStop; }

            set
            {
                if (_maxWaitTimePerStop != value)
                {
                    _maxWaitTimePerStop = value;
                    OnPropertyChanged(@"MaxWaitTimePerStop");
                }
            }
        }

        public TimeSpan MaximumRunTime
        {
            get { return _maximumRunTime; }

            set
            {
                if (_maximumRunTime != value)
                {
                    _maximumRunTime = value;
                    OnPropertyChanged(@"MaximumRunTime");
                }
            }
        }

        public TimeSpan? MaximumTravelTime
        {
            get { return _maximumTravelTime; }

            set
            {
                if (_maximumTravelTime != value)
                {
                    _maximumTravelTime = value;
                    OnPropertyChanged(@"MaximumTravelTime");
                }
            }
        }

        public Double MinimumPercentOfPreferredTime
        {
            get { return _minimumPercentOfPreferredTime; }

            set
            {
                if (_minimumPercentOfPreferredTime != value)
                {
                    _minimumPercentOfPreferredTime = value;
                    OnPropertyChanged(@"MinimumPercentOfPreferredTime");
                }
            }
        }

        public Boolean MustMakeAllTimeWindows
        {
            get { return _mustMakeAllTimeWindows; }

            set
            {
                if (_mustMakeAllTimeWindows != value)
                {
                    _mustMakeAllTimeWindows = value;
                    OnPropertyChanged(@"MustMakeAllTimeWindows");
                }

                // Runs on every assignment, even when the value is unchanged. Time windows count
                // in the cost factor unless all windows must be made and optimization is
                // purchased. For example, true with optimization gives false; true without
                // optimization gives true.
                _routingGoalsViewModel.UseTimeWindowsInCostFactor = !value ||
                                                                    !UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Optimization);
            }
        }

        public virtual String UsingMakeAllTimeWindowsMessage
        {
            get
            {
                return "Override this method to display the appropriate message.";
            }
        }

        public Boolean MustMeetAllRouteMinimums
        {
            get { return _mustMeetAllRouteMinimums; }

            set
            {
                if (_mustMeetAllRouteMinimums != value)
                {
                    _mustMeetAllRouteMinimums = value;
                    OnPropertyChanged(@"MustMeetAllRouteMinimums");
                }
            }
        }

        public Boolean MustMeetAllRouteMinimumsEnabled
        {
            // Requiring all route minimums only makes sense when both minimums are in use, so this
            // is true only when both Use flags are on.
            get { return UseMinimumPercentOfPreferredTime && UseRouteMinimumPercentOfCapacity; }
        }

        public Boolean EnforceRigidCellBoundaries
        {
            get { return _enforceRigidCellBoundaries; }

            set
            {
                if (_enforceRigidCellBoundaries != value)
                {
                    _enforceRigidCellBoundaries = value;
                    // Without rigid boundaries, restricting routing to orders inside cells is
                    // cleared as well.
                    if (!value)
                    {
                        OnlyRouteOrdersInCells = false;
                    }
                    OnPropertyChanged(@"EnforceRigidCellBoundaries");
                    // ShowUsingRigidCellBoundariesMessage depends on this flag, so it is refreshed
                    // too.
                    OnPropertyChanged(@"ShowUsingRigidCellBoundariesMessage");
                }

                // Runs on every assignment: cells count in the cost factor exactly when boundaries
                // are not rigid.
                _routingGoalsViewModel.UseCellsInCostFactor = !value;
            }
        }

        public Boolean OnlyRouteOrdersInCells
        {
            get { return _onlyRouteOrdersInCells; }

            set
            {
                if (_onlyRouteOrdersInCells != value)
                {
                    _onlyRouteOrdersInCells = value;
                    OnPropertyChanged(@"OnlyRouteOrdersInCells");
                }
            }
        }

        public Boolean PickupsAtEnd
        {
            get { return _pickupsAtEnd; }

            set
            {
                if (_pickupsAtEnd != value)
                {
                    _pickupsAtEnd = value;
                    OnPropertyChanged(@"PickupsAtEnd");
                }
            }
        }

        public Boolean UsePassReloadTimes
        {
            get { return _usePassReloadTimes; }

            set
            {
                if (_usePassReloadTimes != value)
                {
                    _usePassReloadTimes = value;
                    OnPropertyChanged(@"UsePassReloadTimes");
                }
            }
        }

        public TimeSpan PostRouteTime
        {
            get { return _postRouteTime; }

            set
            {
                if (_postRouteTime != value)
                {
                    _postRouteTime = value;
                    OnPropertyChanged(@"PostRouteTime");
                }
            }
        }

        public TimeSpan PreRouteTime
        {
            get { return _preRouteTime; }

            set
            {
                if (_preRouteTime != value)
                {
                    _preRouteTime = value;
                    OnPropertyChanged(@"PreRouteTime");
                }
            }
        }

        public TimeSpan PreferredRunTime
        {
            get { return _preferredRunTime; }

            set
            {
                if (_preferredRunTime != value)
                {
                    _preferredRunTime = value;
                    OnPropertyChanged(@"PreferredRunTime");
                }
            }
        }

        public Double RouteMinimumPercentOfCapacity
        {
            get { return _routeMinimumPercentOfCapacity; }

            set
            {
                if (_routeMinimumPercentOfCapacity != value)
                {
                    _routeMinimumPercentOfCapacity = value;
                    OnPropertyChanged(@"RouteMinimumPercentOfCapacity");
                }
            }
        }

        public Boolean UseEquipmentTypeUsageOrdering
        {
            get { return _useEquipmentTypeUsageOrdering; }

            set
            {
                if (_useEquipmentTypeUsageOrdering != value)
                {
                    _useEquipmentTypeUsageOrdering = value;
                    OnPropertyChanged(@"UseEquipmentTypeUsageOrdering");
                }
            }
        }

        public Boolean WaitToMakeTimeWindows
        {
            get { return _waitToMakeTimeWindows; }

            set
            {
                if (_waitToMakeTimeWindows != value)
                {
                    _waitToMakeTimeWindows = value;

                    // Turning waiting off clears the per-stop limit to null, and turning it on
                    // starts it at zero. This is why Populate assigns WaitToMakeTimeWindows before
                    // MaxWaitTimePerStop: the reverse order would overwrite the loaded limit.
                    if (!value)
                    {
                        MaxWaitTimePerStop = null;
                    }
                    else
                    {
                        MaxWaitTimePerStop = new TimeSpan();
                    }

                    OnPropertyChanged(@"WaitToMakeTimeWindows");
                }
            }
        }

        public CellSet CellSet
        {
            get
            {
                // Looks the entity up by key on each read, so the result reflects the current
                // lookup state rather than a cached instance.
                return _cellSetEntityKey == null
                    ? null
                    : EntityLookupTool.LookupEntityByKey<CellSet>(_cellSetEntityKey.Value, false);
            }

            set
            {
                // IF VALUE IS SET, SET PROPERTIES, AND FIRE EVENTS
                if (value != null)
                {
                    // The lookup text is taken from the entity's ToString so that the text box
                    // matches the selected set.
                    _cellSetEntityKey = value.EntityKey;
                    _cellSetLookupText = value.ToString();

                    OnPropertyChanged(@"CellSet");
                    OnPropertyChanged(@"HasCellSet");
                }
                else
                {
                    // IF VALUE WAS SET, BUT IS NOW SET TO NULL
                    if (_cellSetEntityKey != null)
                    {
                        _cellSetEntityKey = null;

                        // Without a cell set, rigid boundaries default off when optimization and
                        // advanced territories are both licensed, and on otherwise. Populate
                        // applies the same rule.
                        if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Optimization) &&
                            UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AdvancedTerritories))
                        {
                            EnforceRigidCellBoundaries = false;
                        }
                        else
                        {
                            EnforceRigidCellBoundaries = true;
                        }

                        OnlyRouteOrdersInCells = false;

                        OnPropertyChanged(@"CellSet");
                        OnPropertyChanged(@"HasCellSet");
                    }
                }
            }
        }

        public Boolean HasCellSet
        {
            get { return CellSet != null; }
        }

        /// <summary>
        /// All Considered Sizes Must Meet Min Route Capacity property
        /// </summary>
        public Boolean AllConsideredSizesMustMeetMinRouteCapacity
        {
            get { return _allConsideredSizesMustMeetMinRouteCapacity; }

            set
            {
                if (_allConsideredSizesMustMeetMinRouteCapacity != value)
                {
                    _allConsideredSizesMustMeetMinRouteCapacity = value;
                    OnPropertyChanged(@"AllConsideredSizesMustMeetMinRouteCapacity");
                }
            }
        }

        public String RouteIdentifierSeed
        {
            get { return _routeIdentifierSeed; }

            set
            {
                if (_routeIdentifierSeed != value)
                {
                    _routeIdentifierSeed = value;
                    OnPropertyChanged(@"RouteIdentifierSeed");
                }
            }
        }

        /// <summary>
        /// Starting Load Action property
        /// </summary>
        /// 
        public LoadAction StartingLoadAction
        {
            get { return _startingLoadAction; }

            set
            {
                if (_startingLoadAction != value)
                {
                    _startingLoadAction = value;
                    OnPropertyChanged(@"StartingLoadAction");
                }
            }
        }

        public TimeSpan? MaxWaitTimeForTimeOfDayRestriction
        {
            get { return _maxWaitTimeForTimeOfDayRestriction; }

            set
            {
                if (_maxWaitTimeForTimeOfDayRestriction != value)
                {
                    _maxWaitTimeForTimeOfDayRestriction = value;
                    OnPropertyChanged(@"MaxWaitTimeForTimeOfDayRestriction");
                }
            }
        }

        public String CellSetLookupText
        {
            get { return _cellSetLookupText; }

            set
            {
                if (_cellSetLookupText != value)
                {
                    _cellSetLookupText = value;
                    OnPropertyChanged(@"CellSetLookupText");
                }
            }
        }

        /// <summary>
        /// Prefer Earlier Days property
        /// </summary>
        public Boolean PreferEarlierDays
        {
            get { return _preferEarlierDays; }

            set
            {
                if (_preferEarlierDays != value)
                {
                    _preferEarlierDays = value;
                    OnPropertyChanged(@"PreferEarlierDays");
                }
            }
        }

        /// <summary>
        /// Route Creation Method property
        /// </summary>
        public TerritoryLayoutMethod RouteCreationMethod
        {
            get { return _routeCreationMethod; }

            set
            {
                if (_routeCreationMethod != value)
                {
                    _routeCreationMethod = value;
                    OnPropertyChanged(@"RouteCreationMethod");
                }
            }
        }

        /// <summary>
        /// IgnoreDayAnchoring
        /// </summary>
        public Boolean IgnoreDayAnchoring
        {
            get { return _ignoreDayAnchoring; }

            set
            {
                if (_ignoreDayAnchoring != value)
                {
                    _ignoreDayAnchoring = value;
                    OnPropertyChanged(@"IgnoreDayAnchoring");
                }
            }
        }

        /// <summary>
        /// IgnoreWeekAnchoring
        /// </summary>
        public Boolean IgnoreWeekAnchoring
        {
            get { return _ignoreWeekAnchoring; }

            set
            {
                if (_ignoreWeekAnchoring != value)
                {
                    _ignoreWeekAnchoring = value;
                    OnPropertyChanged(@"IgnoreWeekAnchoring");
                }
            }
        }

        /// <summary>
        /// Applicable if Pass is a daily one
        /// </summary>
        public Boolean IsDailyPass
        {
            get { return _isDailyPass; }
            set
            {
                if (_isDailyPass != value)
                {
                    _isDailyPass = value;
                    OnPropertyChanged(@"IsDailyPass");
                }
            }
        }

        /// <summary>
        /// Determines if current pass/route type is that of assign days
        /// </summary>
        public Boolean IsAssignDaysPass
        {
            get { return _isAssignDaysPass; }
            set
            {
                if (_isAssignDaysPass != value)
                {
                    _isAssignDaysPass = value;
                    OnPropertyChanged(@"IsAssignDaysPass");
                }
            }
        }

        public Boolean StartTimeEnabled
        {
            get { return _startTimeEnabled; }

            set
            {
                if (_startTimeEnabled != value)
                {
                    _startTimeEnabled = value;
                    OnPropertyChanged("StartTimeEnabled");
                }
            }
        }

        public Boolean MaximumRunTimeEnabled
        {
            get { return _maximumRunTimeEnabled; }

            set
            {
                if (_maximumRunTimeEnabled != value)
                {
                    _maximumRunTimeEnabled = value;
                    OnPropertyChanged("MaximumRunTimeEnabled");
                }
            }
        }

        public Boolean MaximumTravelTimeEnabled
        {
            get { return _maximumTravelTimeEnabled; }

            set
            {
                if (_maximumTravelTimeEnabled != value)
                {
                    _maximumTravelTimeEnabled = value;
                    OnPropertyChanged("MaximumTravelTimeEnabled");
                }
            }
        }

        public Boolean PreferredRunTimeEnabled
        {
            get { return _preferredRunTimeEnabled; }

            set
            {
                if (_preferredRunTimeEnabled != value)
                {
                    _preferredRunTimeEnabled = value;
                    OnPropertyChanged("PreferredRunTimeEnabled");
                }
            }
        }

        public Boolean EnableCompartmentRouting
        {
            get { return _enableCompartmentRouting; }

            set
            {
                if (_enableCompartmentRouting != value)
                {
                    _enableCompartmentRouting = value;
                    OnPropertyChanged("EnableCompartmentRouting");
                }
            }
        }

        public Boolean OmitStem
        {
            get { return _omitStem; }

            set
            {
                if (_omitStem != value)
                {
                    _omitStem = value;
                    OnPropertyChanged("OmitStem");
                }
            }
        }

        public Boolean ShowSessionFleetInfo
        {
            get { return _showSessionFleetInfo; }
            set
            {
                if (value != _showSessionFleetInfo)
                {
                    _showSessionFleetInfo = value;
                    OnPropertyChanged("ShowSessionFleetInfo");
                }               
            }
        }

        public Boolean VisualRouteClustering
        {
            get { return _visualRouteClustering; }
            set
            {
                if (value != _visualRouteClustering)
                {
                    _visualRouteClustering = value;
                    OnPropertyChanged("VisualRouteClustering");
                }
            }
        }

        public String Size1Label
        {
            get { return _size1Label; }
            set { _size1Label = value; }
        }

        public String Size2Label
        {
            get { return _size2Label; }
            set { _size2Label = value; }
        }

        public String Size3Label
        {
            get { return _size3Label; }
            set { _size3Label = value; }
        }

        public virtual String ValidationWarningString
        {
            get { return _validationWarningString; }
            protected set
            {
                if (_validationWarningString != value)
                {
                    _validationWarningString = value;
                    OnPropertyChanged(@"ValidationWarningString", false, false);
                }
            }
        }

        #endregion // Public Properties

        #region Public Methods
        /// <summary>
        /// Populate view model's properties from given instance of pass attributes
        /// </summary>
        /// <param name="item">Pass attributes to populate from</param>
        /// <param name="editState">Edit state</param>
        public void Populate(PassAttributes item, EntityEditState editState)
        {
            // A null item skips all copying, but the filter category refresh, the advanced child
            // registration, the list notification and the unsaved-changes reset below still run.
            if (item != null)
            {
                if (editState != EntityEditState.Existing)
                    TabIndex = "0";

                AdjustStartEarly = item.AdjustStartEarly;
                AdjustStartLate = item.AdjustStartLate;
                AdjustStartTime = item.AdjustStartTime;
                AssignHelper = item.AssignHelper;
                LastStopIsDestination = item.LastStopIsDestination;
                RecalculateBreaksAfterRouteCreation = item.RecalculateBreaksAfterRouteCreation;
                // Loads the size flags through their fields, so loading never triggers the disable
                // prompts in the ConsiderSize setters.
                PopulateConsiderSizes(item);
                Filter = item.Filter;
                IncludeServiceTimeInTimeWindowCalculations = item.IncludeServiceTimeInTimeWindowCalculations;
                MaxServiceStops = item.MaxServiceStops;
                WaitToMakeTimeWindows = item.WaitToMakeTimeWindows;
                // Assigned after WaitToMakeTimeWindows, so the stored limit replaces the null or
                // zero that the flag setter just wrote.
                MaxWaitTimePerStop = item.MaxWaitTimePerStop;               
                MaximumRunTime = item.MaximumRunTime;
                MaximumTravelTime = item.MaximumTravelTime;
                // Besides storing the flag, this pushes UseTimeWindowsInCostFactor into the
                // routing goals view model.
                MustMakeAllTimeWindows = item.MustMakeAllTimeWindows;
                PickupsAtEnd = item.PickupsAtEnd;
                PostRouteTime = item.PostRouteTime;
                PreRouteTime = item.PreRouteTime;
                PreferredRunTime = item.PreferredRunTime;
                UseEquipmentTypeUsageOrdering = item.UseEquipmentTypeUsageOrdering;
                MustMeetAllRouteMinimums = item.MustMeetAllRouteMinimums;
                AllConsideredSizesMustMeetMinRouteCapacity = item.AllConsideredSizesMustMeetMinRouteCapacity;
                RouteIdentifierSeed = item.RouteIdentifierSeed;
                StartingLoadAction = item.StartingLoadAction;
                MaxWaitTimeForTimeOfDayRestriction = item.MaxWaitTimeForTimeOfDayRestriction;
                EnableCompartmentRouting = item.EnableCompartmentRouting;
                OmitStem = item.OmitStem;

                // Only the time of day is kept from the stored start. A missing start defaults to
                // 8:00.
                if (item.Start != null)
                {
                    Start = item.Start.Value.TimeOfDay;
                }
                else
                {
                    Start = DateTime.Today.AddHours(8.0).TimeOfDay;
                }

                // A stored percentage turns its Use flag on. A null percentage gives 0 with the
                // flag off, and Prepare turns that back into null.
                if (item.MinimumPercentOfPreferredTime.HasValue)
                {
                    MinimumPercentOfPreferredTime = item.MinimumPercentOfPreferredTime.Value;
                    UseMinimumPercentOfPreferredTime = true;
                }
                else
                {
                    MinimumPercentOfPreferredTime = 0;
                    UseMinimumPercentOfPreferredTime = false;
                }

                if (item.RouteMinimumPercentOfCapacity.HasValue)
                {
                    RouteMinimumPercentOfCapacity = item.RouteMinimumPercentOfCapacity.Value;
                    UseRouteMinimumPercentOfCapacity = true;
                }
                else
                {
                    RouteMinimumPercentOfCapacity = 0;
                    UseRouteMinimumPercentOfCapacity = false;
                }              

                //Polpulate reload options
                if (item.ReloadOptions == null)
                {
                    item.ReloadOptions = new ReloadOptions();
                }
                ReloadOptionsViewModel.Populate(item.ReloadOptions);

                //Polpulate multi day options
                if (item.MultiDayRoutingOptions == null)
                {
                    item.MultiDayRoutingOptions = new MultiDayRoutingOptions();
                }
                MultiDayRoutingOptionsViewModel.Populate(item.MultiDayRoutingOptions);

                BreakTemplateDetailListViewModel.Populate(item.BreakTemplates, editState);

                if (item.DepotEquipmentTypeQuantities != null)
                {
                    // The list is copied into a new collection, so edits here do not change the
                    // item's array until Prepare writes a new one.
                    DepotEquipmentTypeQuantities = new ObservableCollection<DepotEquipmentTypeQuantity>(item.DepotEquipmentTypeQuantities);
                }
                else
                {
                    DepotEquipmentTypeQuantities = new ObservableCollection<DepotEquipmentTypeQuantity>();
                }

                // With a stored key, the cell set and both cell flags come from the item. Without
                // a key, the cell set is cleared and rigid boundaries take the license-based
                // default.
                if (item.CellSetEntityKey != null)
                {
                    CellSet = item.CellSet;
                    EnforceRigidCellBoundaries = item.EnforceRigidCellBoundaries;
                    OnlyRouteOrdersInCells = item.OnlyRouteOrdersInCells;
                }
                else
                {
                    CellSet = null;
                    if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Optimization) && 
                        UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.AdvancedTerritories))
                    {
                        EnforceRigidCellBoundaries = false;
                    }
                    else
                    {
                        EnforceRigidCellBoundaries = true;
                    }
                    OnlyRouteOrdersInCells = false;
                }

                // All three filter editors are cleared first, so expressions from a previously
                // loaded pass do not linger when the new filter lacks a group.
                IncludeFiltersViewModel.ClearExpressions();
                ExcludeFiltersViewModel.ClearExpressions();
                AdvancedFiltersViewModel.ClearExpressions();

                // Only a filter whose exact runtime type is AndExpression is split up. Each
                // composite child goes to the include or advanced editor by Group, and a
                // NotExpression tagged for exclusion that wraps a composite goes to the exclude
                // editor. Other children are ignored.
                if (item.Filter != null && item.Filter.GetType() == typeof(AndExpression))
                {
                    foreach (SimpleExpressionBase childExpression in (item.Filter as CompositeExpressionBase).Expressions)
                    {
                        if (childExpression is CompositeExpressionBase)
                        {
                            switch (childExpression.Group)
                            {
                                case _includeFilterExpressionID:
                                    IncludeFiltersViewModel.Populate(childExpression as CompositeExpressionBase);
                                    break;
                                case _advancedFilterExpressionID:
                                    // Advanced filters load if the license is held or the pass is
                                    // not new, so existing passes keep showing their advanced
                                    // filters without the license.
                                    if (HasPurchasedAdvancedFiltersLicense || editState != EntityEditState.New)
                                    {
                                        AdvancedFiltersViewModel.Populate(childExpression as CompositeExpressionBase);
                                    }
                                    break;
                            }
                        }
                        else if (childExpression is NotExpression)
                        {
                            if (childExpression.Group == _excludeFilterExpressionID
                                && (childExpression as NotExpression).Expression is CompositeExpressionBase)
                            {
                                ExcludeFiltersViewModel.Populate((childExpression as NotExpression).Expression as CompositeExpressionBase);
                            }
                        }
                    }
                }
            }

            IncludeFiltersViewModel.PopulateServiceLocationCategoryChildViewModel();
            ExcludeFiltersViewModel.PopulateServiceLocationCategoryChildViewModel();

            // The advanced filters editor joins the child view models here rather than in the
            // constructor, and this runs on every Populate call.
            AddChild(AdvancedFiltersViewModel);

            OnPropertyChanged(@"DepotEquipmentTypeQuantities");

            // Reset last, because the property setters above raise change notifications while
            // loading.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepare the given instance to be saved by copying the properties of the current instance of view model
        /// </summary>
        /// <param name="item">Pass attributes to prepare for save</param>
        public void Prepare(PassAttributes item)
        {
            item.AdjustStartEarly = AdjustStartEarly;
            item.AdjustStartLate = AdjustStartLate;
            item.AdjustStartTime = AdjustStartTime;
            item.AssignHelper = AssignHelper;
            item.LastStopIsDestination = LastStopIsDestination;
            item.RecalculateBreaksAfterRouteCreation = RecalculateBreaksAfterRouteCreation;
            item.ConsiderSize1 = ConsiderSize1;
            item.ConsiderSize2 = ConsiderSize2;
            item.ConsiderSize3 = ConsiderSize3;
            item.Filter = Filter;
            item.IncludeServiceTimeInTimeWindowCalculations = IncludeServiceTimeInTimeWindowCalculations;
            item.MaxServiceStops = MaxServiceStops;
            item.MaxWaitTimePerStop = MaxWaitTimePerStop;
            item.MaximumRunTime = MaximumRunTime;
            item.MaximumTravelTime = MaximumTravelTime;
            item.MustMakeAllTimeWindows = MustMakeAllTimeWindows;
            item.PickupsAtEnd = PickupsAtEnd;
            item.PostRouteTime = PostRouteTime;
            item.PreRouteTime = PreRouteTime;
            item.PreferredRunTime = PreferredRunTime;
            // Combines today's date with the chosen time of day. For example, a Start of 07:30
            // saves as today at 07:30. Start must have a value here.
            item.Start = DateTime.Today.Add(Start.Value);
            item.UseEquipmentTypeUsageOrdering = UseEquipmentTypeUsageOrdering;
            item.WaitToMakeTimeWindows = WaitToMakeTimeWindows;
            item.MustMeetAllRouteMinimums = MustMeetAllRouteMinimums;
            item.AllConsideredSizesMustMeetMinRouteCapacity = AllConsideredSizesMustMeetMinRouteCapacity;
            item.RouteIdentifierSeed = RouteIdentifierSeed;
            item.StartingLoadAction = StartingLoadAction;
            item.MaxWaitTimeForTimeOfDayRestriction = MaxWaitTimeForTimeOfDayRestriction;
            item.EnforceRigidCellBoundaries = EnforceRigidCellBoundaries;
            item.EnableCompartmentRouting = EnableCompartmentRouting;
            item.OmitStem = OmitStem;

            // For example, with UseMinimumPercentOfPreferredTime off, a shown 0 is saved as null,
            // meaning no minimum.
            if (UseMinimumPercentOfPreferredTime)
            {
                item.MinimumPercentOfPreferredTime = MinimumPercentOfPreferredTime;
            }
            else
            {
                item.MinimumPercentOfPreferredTime = null;
            }

            if (UseRouteMinimumPercentOfCapacity)
            {
                item.RouteMinimumPercentOfCapacity = RouteMinimumPercentOfCapacity;
            }
            else
            {
                item.RouteMinimumPercentOfCapacity = null;
            }

            /*Reload Options*/
            if (item.ReloadOptions == null)
            {
                item.ReloadOptions = new ReloadOptions();
            }
            ReloadOptionsViewModel.Prepare(item.ReloadOptions);

            /*MultiDay Routing Options*/
            if (item.MultiDayRoutingOptions == null)
            {
                item.MultiDayRoutingOptions = new MultiDayRoutingOptions();
            }
            MultiDayRoutingOptionsViewModel.Prepare(item.MultiDayRoutingOptions);

            // Saves a snapshot array of the current rows, including their order after any
            // drag-and-drop.
            item.DepotEquipmentTypeQuantities = DepotEquipmentTypeQuantities.ToArray();

            // The cell set key and OnlyRouteOrdersInCells are only kept when a cell set resolves.
            // EnforceRigidCellBoundaries is saved above in either case.
            if (HasCellSet)
            {
                item.CellSetEntityKey = CellSet.EntityKey;
                item.OnlyRouteOrdersInCells = OnlyRouteOrdersInCells;
            }
            else
            {
                item.CellSetEntityKey = null;
                item.OnlyRouteOrdersInCells = false;
            }

            // Builds the filter in a fixed order: include (tagged), exclude wrapped in a
            // NotExpression (tagged), then advanced (tagged). This is the shape Populate expects
            // when splitting the filter on load.
            List<SimpleExpressionBase> expressions = new List<SimpleExpressionBase>();

            if (IncludeFiltersViewModel.ContainsExpressions)
            {
                var expression = IncludeFiltersViewModel.RootExpression;
                expression.Group = _includeFilterExpressionID;
                expressions.Add(expression);
            }

            if (ExcludeFiltersViewModel.ContainsExpressions)
            {
                var expression = ExcludeFiltersViewModel.RootExpression;
                NotExpression notExpression = new NotExpression { Expression = expression, Group = _excludeFilterExpressionID };
                expressions.Add(notExpression);
            }

            if (AdvancedFiltersViewModel.ContainsExpressions)
            {
                var expression = AdvancedFiltersViewModel.RootExpression;
                if (expression != null)
                {
                    expression.Group = _advancedFilterExpressionID;
                    expressions.Add(expression);
                }
            }

            // For example, with include and exclude filters, the saved filter is an AndExpression
            // holding the include root and a NotExpression around the exclude root. With no
            // filters at all, it is null.
            if (expressions.Count > 0)
            {
                item.Filter = new AndExpression
                {
                    Expressions = expressions.ToArray(),
                    Group = "RootExpression"
                };
            }
            else
            {
                item.Filter = null;
            }

            item.BreakTemplates = BreakTemplateDetailListViewModel.Items.ToArray();

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Each check returns its failure immediately, so the user sees only the first problem. The
        /// order runs from single fields to cross-field rules, the equipment list, child editors,
        /// the cell set text and finally the base rules.
        /// </summary>
        public override ValidationResult Validate()
        {
            // The validators are shared static rules on PassAttributes and format their messages
            // for the current UI culture.
            var result = PassAttributes.CommonAttributesAdjustStartEarlyValidator.Validate(AdjustStartEarly, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesAdjustStartLateValidator.Validate(AdjustStartLate, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Validate(MaxWaitTimePerStop,
                                                                                         CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMaximumRunTimeValidator.Validate(MaximumRunTime, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMaximumTravelTimeValidator.Validate(MaximumTravelTime, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesPostRouteTimeValidator.Validate(PostRouteTime, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesPreRouteTimeValidator.Validate(PreRouteTime, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesPreferredRunTimeValidator.Validate(PreferredRunTime, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }
            else if (PreferredRunTime > MaximumRunTime)
            {
                return new ValidationResult(false, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError);
            }

            result = PassAttributes.CommonAttributesMaxServiceStopsValidator.Validate(MaxServiceStops, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Both percentages are checked whatever their Use flags; after Populate, an unused
            // percentage holds 0.
            result = PassAttributes.CommonAttributesMinimumPercentOfPreferredTimeValidator.Validate(MinimumPercentOfPreferredTime, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesRouteMinimumPercentOfCapacityValidator.Validate(RouteMinimumPercentOfCapacity,
                                                                                                    CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesRouteIdentifierSeedValidator.Validate(RouteIdentifierSeed,
                                                                                          CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // While waiting for time windows is on, a per-stop limit must be present. Turning the
            // flag on sets it to zero, so this fails only if the limit was later cleared.
            if (WaitToMakeTimeWindows)
            {
                result = PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Validate(MaxWaitTimePerStop, CultureInfo.CurrentUICulture);

                if (!result.IsValid)
                {
                    return result;
                }

                if (!MaxWaitTimePerStop.HasValue)
                {
                    return new ValidationResult(false, ProjectResources.WaitToMakeTimeWindowMaxError);
                }
            }

            // An empty quantity list is accepted only while session fleet information is shown,
            // since the fleet then comes from the session.
            if (DepotEquipmentTypeQuantities.Count == 0)
            {
                if (!_showSessionFleetInfo)
                {
                    return new ValidationResult(false, ProjectResources.InvalidNumberOfResourcesError);
                }
               
            }
            else
            {
                // Sums only positive quantities. For example, rows of 600, 500 and 0 give a total
                // of 1100: this sets the warning text but still passes, because at least one row
                // is positive.
                bool validEquipmentTypeQuantityFound = false;
                TotalQuantities = 0;

                foreach (DepotEquipmentTypeQuantity depotEquipmentTypeQuantity in DepotEquipmentTypeQuantities)
                {
                    if (depotEquipmentTypeQuantity.Quantity > 0)
                    {
                        validEquipmentTypeQuantityFound = true;
                        TotalQuantities += depotEquipmentTypeQuantity.Quantity;
                    }

                    // A row that refers to a deleted depot or equipment type fails the whole
                    // validation at that row.
                    result = ValidateDeletedRelatedEntities(depotEquipmentTypeQuantity);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (TotalQuantities > 1000)
                {
                    ValidationWarningString = String.Format(ProjectResources.EquipmentQuantityWarningMessage, TotalQuantities);
                }
                else
                {
                    ValidationWarningString = String.Empty;
                }

                // Rows are present but none has a positive quantity, which counts the same as
                // having no resources.
                if (!validEquipmentTypeQuantityFound)
                {
                    return new ValidationResult(false, ProjectResources.InvalidNumberOfResourcesError);
                }
            }

            result = ReloadOptionsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = MultiDayRoutingOptionsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = IncludeFiltersViewModel.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            result = ExcludeFiltersViewModel.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            // The advanced filters are validated through their expressions editor rather than
            // through the advanced view model itself.
            result = AdvancedFiltersViewModel.ExpressionsViewModel.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            // Text typed into the lookup that never resolved to a cell set is reported as an
            // invalid cell set.
            if (CellSet == null && !string.IsNullOrEmpty(CellSetLookupText))
            {
                return new ValidationResult(false, String.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.CellSetEntityTitleSingular));
            }

            return base.Validate();
        }

        //forcing this here in code-behind. the converter only works when ObservableCollection changes not a value it contains
        public void FireDepotEquipmentTypeQuantitiesPropertyChanged()
        {
            // Also called after deletions, so bindings that read values inside the rows
            // re-evaluate.
            OnPropertyChanged(@"DepotEquipmentTypeQuantities");
        }

        /// <summary>
        /// The label visibility depends on the child filter editors, which this class does not
        /// observe, so callers raise these notifications after changing filters.
        /// </summary>
        public void FireShowLabelsPropertyChanged()
        {
            OnPropertyChanged(@"ShowAndLabelBetweenFirstGroups", false, false);
            OnPropertyChanged(@"ShowAndLabelBetweenSecondGroups", false, false);
        }

        #endregion // Public Methods

        #region private Methods

        /// <summary>
        /// Returns null when both referenced entities are usable. Otherwise it returns a failure
        /// naming the kind and identifier, for example Depot - 'North'. The depot is checked before
        /// the equipment type.
        /// </summary>
        private ValidationResult ValidateDeletedRelatedEntities(DepotEquipmentTypeQuantity depotEquipmentTypeQuantity)
        {
            if(depotEquipmentTypeQuantity.Depot != null && depotEquipmentTypeQuantity.Depot.IsDeleted)
            {
                String invalidPropertyName = "Depot" + " - '" + depotEquipmentTypeQuantity.Depot.Identifier + "'";
                return new ValidationResult(false, String.Format(CommonResources.DeletedChildItemErrorFormat, invalidPropertyName)); 
            }
            if (depotEquipmentTypeQuantity.EquipmentType != null && depotEquipmentTypeQuantity.EquipmentType.IsDeleted)
            {
                String invalidPropertyName = "EquipmentType" + " - '" + depotEquipmentTypeQuantity.EquipmentType.Identifier + "'";
                return new ValidationResult(false, String.Format(CommonResources.DeletedChildItemErrorFormat, invalidPropertyName));
            }
            return null;
        }

        private Boolean DeleteSelectedDepotEquipmentTypeQuantitiesCanExecute()
        {
            // Drives the delete command's enabled state from the selection size.
            if (SelectedDepotEquipmentTypeQuantities.Count > 0)
            {
                return true;
            }

            return false;
        }

        private void AddNewDepotEquipmentTypeQuantitiesExecute()

        {
            // Opens a new popup from the container each time. It receives a copy of the current
            // rows and reports its chosen rows back through RequestSaveQuantities.
            IDepotEquipmentTypeQuantitiesEditView depotEquipmentTypeQuantitiesEditView = _container.Resolve<IDepotEquipmentTypeQuantitiesEditView>();
            depotEquipmentTypeQuantitiesEditView.ViewModel.ExistingQuantities = new ObservableCollection<DepotEquipmentTypeQuantity>(DepotEquipmentTypeQuantities);
            depotEquipmentTypeQuantitiesEditView.ViewModel.RequestSaveQuantities += IDepotEquipmentTypeQuantitiesEditView_RequestSaveQuantities;
            RegionTool.AddView(depotEquipmentTypeQuantitiesEditView);

            // Raised right away, before the popup has returned anything; the added rows get their
            // own notification in the save handler.
            OnPropertyChanged(@"DepotEquipmentTypeQuantities");
        }

        /// <summary>
        /// Opens up the session-based fleet and resource view
        /// </summary>
        private void OpenSessionFleetViewExecute()
        {
            // Shows the current routing session's fleet in a newly resolved view and view model,
            // populated from RoutingSessionContext.
            var view = _container.Resolve<RoutingSessionResourceDepotEquipmentView>();
            var viewModel = _container.Resolve<RoutingSessionResourceViewModel>();
            viewModel.Populate(RoutingSessionContext.Current.Session, true);
            view.ViewModel = viewModel;
            RegionTool.AddView(view);
        }

        /// <summary>
        /// Determines whether the session-based fleet can be opened within the "create pass" flow
        /// </summary>
        /// <returns></returns>
        private Boolean OpenSessionFleetViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Ask the user if they want to delete the selected quantities and delete them
        /// if they select Yes.
        /// </summary>
        private void DeleteSelectedDepotEquipmentTypeQuantitiesExecute()
        {
            // Answering No leaves the list unchanged. Any other answer proceeds with the removal.
            if (_userMessageService.AskQuestion(ProjectResources.DeleteResourcesMessage, "",
                                               MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;

            // Iterates over a copy of the selection, so the loop does not enumerate a collection
            // that may change while rows are removed from the bound list.
            foreach (var depotEquipmentTypeQuantity in SelectedDepotEquipmentTypeQuantities.ToArray())
			{
                DepotEquipmentTypeQuantities.Remove(depotEquipmentTypeQuantity);
            }

            FireDepotEquipmentTypeQuantitiesPropertyChanged();
        }

        /// <summary>
        /// Writes the fields directly and then notifies. This loads stored values without going
        /// through the setter prompts that guard against turning a size off.
        /// </summary>
        private void PopulateConsiderSizes(PassAttributes item)
        {
            if (item != null)
            {
                _considerSize1 = item.ConsiderSize1;
                _considerSize2 = item.ConsiderSize2;
                _considerSize3 = item.ConsiderSize3;

                OnPropertyChanged(@"ConsiderSize1");
                OnPropertyChanged(@"ConsiderSize2");
                OnPropertyChanged(@"ConsiderSize3");
            }
        }

        /// <summary>
        /// The question is a format string with the size alias as its argument; for example, {0}
        /// becomes the business unit's alias. Only a Yes answer returns true.
        /// </summary>
        private Boolean AskSizeQuestion(string sizeAlias, string question, string title)
        {
            string message = String.Format(question, sizeAlias);

            if (_userMessageService.AskQuestion(message, title, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                return true;
            }

            return false;
        }

        #endregion // private Methods

        #region Public Members
        public virtual String TabIndex
        {
            get { return _tabIndex; }

            set
            {
                if (_tabIndex != value)
                {
                    _tabIndex = value;
                    OnPropertyChanged(@"TabIndex");
                }
            }
        }
        #endregion // Public Methods

        #region private Methods

        /// <summary>
        /// Event handler called from IDepotEquipmentTypeQuantitiesEditView requesting the save of the new depot equipment type quantities from the popup into this view.
        /// </summary>
        /// <param name="quantities">The depot equipment type quantities to be added to this control after validation.</param>  
        private void IDepotEquipmentTypeQuantitiesEditView_RequestSaveQuantities(DepotEquipmentTypeQuantity[] quantities)
        {
            // Rows already present, as judged by Contains, are skipped, so re-saving the same
            // selection adds no duplicates.
            foreach (DepotEquipmentTypeQuantity depotEquipmentTypeQuantity in quantities)
            {
                if (!DepotEquipmentTypeQuantities.Contains(depotEquipmentTypeQuantity))
                    DepotEquipmentTypeQuantities.Add(depotEquipmentTypeQuantity);
            }

            OnPropertyChanged(@"DepotEquipmentTypeQuantities");
        }

        /// <summary>
        /// Static because the constructor uses it while wiring the break template list; it depends
        /// only on the current user's permissions.
        /// </summary>
        private static Boolean GetSavePermission()
        {
            return UserPermissions.Current.CanSave(typeof(DailyPassTemplate));
        }

        /// <summary>
        /// Mirrors the ConsiderSize setters from the other side. Turning on a route-maximum
        /// quantity for an unconsidered size asks whether to start considering it. For example, on
        /// No for size 2, the flag is set back to false; the change event that follows does not
        /// prompt again, because the flag is then off.
        /// </summary>
        private void ReloadOptionsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UseMaxRouteQuantitySize1" &&
                ReloadOptionsViewModel.UseMaxRouteQuantitySize1 &&
                !ConsiderSize1)
            {
                if (AskSizeQuestion(SingleRegionContext.Current.BusinessUnit.Size1Alias,
                                    ProjectResources.EnableEquipmentCapacityRestrictionsMessage,
                                    ProjectResources.EnableEquipmentCapacityRestrictionsTitle))
                {
                    // Setting the size flag to true never prompts, because the setters only ask
                    // when a size is turned off.
                    ConsiderSize1 = true;
                }
                else
                {
                    ReloadOptionsViewModel.UseMaxRouteQuantitySize1 = false;
                }
            }

            if (e.PropertyName == "UseMaxRouteQuantitySize2" &&
                ReloadOptionsViewModel.UseMaxRouteQuantitySize2 &&
                !ConsiderSize2)
            {
                if (AskSizeQuestion(SingleRegionContext.Current.BusinessUnit.Size2Alias,
                                    ProjectResources.EnableEquipmentCapacityRestrictionsMessage,
                                    ProjectResources.EnableEquipmentCapacityRestrictionsTitle))
                {
                    ConsiderSize2 = true;
                }
                else
                {
                    ReloadOptionsViewModel.UseMaxRouteQuantitySize2 = false;
                }
            }

            if (e.PropertyName == "UseMaxRouteQuantitySize3" &&
                ReloadOptionsViewModel.UseMaxRouteQuantitySize3 &&
                !ConsiderSize3)
            {
                if (AskSizeQuestion(SingleRegionContext.Current.BusinessUnit.Size3Alias,
                                    ProjectResources.EnableEquipmentCapacityRestrictionsMessage,
                                    ProjectResources.EnableEquipmentCapacityRestrictionsTitle))
                {
                    ConsiderSize3 = true;
                }
                else
                {
                    ReloadOptionsViewModel.UseMaxRouteQuantitySize3 = false;
                }
            }
        }

        #endregion

        #region IDropViewModel

        /// <summary>
        /// Moves the dragged rows next to the target in three steps: remove them, find the target's
        /// new index, then insert them back. For example, with rows A B C D E, dragging B and D
        /// before E removes them to give A C E, finds E at 2, and inserting D then B at 2 gives A C
        /// B D E.
        /// </summary>
        public void ExecuteDrop(DropObject dropObject)
        {
            if (dropObject.DropData is List<DepotEquipmentTypeQuantity> &&
            dropObject.ObjectDroppedOn is DepotEquipmentTypeQuantity)
            {
                var targetItem = dropObject.ObjectDroppedOn as DepotEquipmentTypeQuantity;
                int targetIndex = DepotEquipmentTypeQuantities.IndexOf(targetItem);

                var draggedItems = dropObject.DropData as List<DepotEquipmentTypeQuantity>;
                // Counts dragged rows that sat above the target. This predicts the target's index
                // after removal when the target was itself dragged and can no longer be found.
                int draggedAboveTarget = draggedItems.Select(DepotEquipmentTypeQuantities.IndexOf).Count(i => i >= 0 && i < targetIndex);

                // REMOVE DRAGGED ITEMS
                foreach (DepotEquipmentTypeQuantity dragged in draggedItems)
                {
                    DepotEquipmentTypeQuantities.Remove(dragged);
                }

                int newTargetIndex = DepotEquipmentTypeQuantities.IndexOf(targetItem);
                // For example, dragging B and C after C in A B C D E: C is removed, so the index
                // becomes 2 minus 1 dragged row above, which is 1, where the rows are reinserted
                // to restore A B C D E.
                if (newTargetIndex < 0 || newTargetIndex > (DepotEquipmentTypeQuantities.Count - 1))
                {
                    newTargetIndex = targetIndex - draggedAboveTarget;
                }

                // ADD ITEMS BACK IN RIGHT POSITION
                if (dropObject.DropPosition == DropPosition.Before)
                {
                    // REVERSE ITEMS TO KEEP ORDER THE SAME
                    draggedItems.Reverse();
                    foreach (DepotEquipmentTypeQuantity dragged in draggedItems)
                    {
                        DepotEquipmentTypeQuantities.Insert(newTargetIndex, dragged);
                    }
                }
                else if (dropObject.DropPosition == DropPosition.After)
                {
                    // This branch is only reached through the fallback index. For example,
                    // dragging C after C in A B C gives index 2, which equals the count after
                    // removal, so C is appended.
                    if (newTargetIndex == DepotEquipmentTypeQuantities.Count)
                    {
                        // DROPPED ON LAST ITEM SO JUST ADD THEM AT END
                        foreach (DepotEquipmentTypeQuantity dragged in draggedItems)
                        {
                            DepotEquipmentTypeQuantities.Add(dragged);
                        }
                    }
                    else if (draggedItems.Contains(targetItem))
                    {
                        draggedItems.Reverse();

                        // DROPPED ON ITSELF, SO INSERT IN SAME SPOT
                        foreach (DepotEquipmentTypeQuantity dragged in draggedItems)
                        {
                            DepotEquipmentTypeQuantities.Insert(newTargetIndex, dragged);
                        }
                    }
                    else
                    {
                        draggedItems.Reverse();

                        // DROPPED AFTER TARGET SO ADD THEM AFTER
                        foreach (DepotEquipmentTypeQuantity dragged in draggedItems)
                        {
                            // Inserting at one past the target, in reverse, places the rows
                            // directly after it in their dragged order. For example, dragging B
                            // and D after C in A B C D E gives A C B D E.
                            DepotEquipmentTypeQuantities.Insert(newTargetIndex + 1, dragged);
                        }
                    }
                }
            }

            // Set whenever ExecuteDrop runs, whether or not the drop data matched the expected row
            // types.
            HasUnsavedChanges = true;
        }

        public bool DropAllowed(DropObject dropObject)
        {
            // DROP WITHIN SELF
            if (dropObject.ObjectDroppedOn is DepotEquipmentTypeQuantity &&
                dropObject.DropData is List<DepotEquipmentTypeQuantity> &&
                (dropObject.DropPosition == DropPosition.Before || dropObject.DropPosition == DropPosition.After))
            {
                return true;
            }
            return false;
        }

        public bool PlacementAllowed(DropObject dropObject)
        {
            return true;
        }

        #endregion
    }
}
