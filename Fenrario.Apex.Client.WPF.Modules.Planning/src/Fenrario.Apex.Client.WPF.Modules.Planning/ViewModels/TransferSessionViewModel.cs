/*
 * Drives a dialog that transfers recurring orders from the current planning session into one or
 * more destination sessions, either by territory or by a chosen set of recurring orders, as a copy
 * or a move. User choices are held in bound properties and turned into a
 * TransferRecurringOrdersParameters object. That object is submitted to ITransferSessionService,
 * which returns a job key. Job progress then arrives through EntitiesUpdatedEvent and is mapped
 * onto the private State property, which sets the busy flags, the progress bar and the status
 * text. Populate must run before the dialog is used, because it creates the exit-session list that
 * the session created and deleted handlers edit. OnDispose removes all four event subscriptions
 * made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;

using DevExpress.Xpf.Editors;

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using PlanningResources = Fenrario.Apex.Client.WPF.Modules.Planning.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using TransferSessionView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.TransferSessionView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class TransferSessionViewModel : BaseDialogViewModel
    {
        #region Private Fields

        /// <summary>
        /// TimeSpan custom format with escaped colons, so an estimate of 1 h 5 min 9 s shows as
        /// "01:05:09". hh is the hours component only, so any whole days are not shown.
        /// </summary>
        private static readonly string EtaFormat = "hh\\:mm\\:ss";

        private readonly CustomerLicenseInfoService _customerLicenseInfoService;
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _unityContainer;        
        private readonly IApplicationStatusService _statusService;
        private readonly IEventAggregator _eventAggregator;        
        private readonly ITerritoryDataStore _territoryDataStore;
        private readonly IPlanningSessionContextService _contextService;
        private readonly IEntityCache<StrategicRoutingSession> _entityCache;
        private readonly IUserMessageService _userMessageService;
        private readonly UserSession _userSession;

        /// <summary>
        /// Dialog-local job state, separate from the service's JobState. Ready is 0, so a new view
        /// model starts in Ready without running the State setter.
        /// </summary>
        private enum TransferRecurringOrdersJobState
        {
            Ready = 0,
            Complete = 1,
            Processing = 2,
            Error = 3,
            Canceled = 4
        }

        private StrategicRoutingSession _sourceSession;
        private StrategicRoutingSession _targetSession;
        private bool _transferCopy;
        /// <summary>
        /// Session that the planning context switches to when a job completes, if it differs from
        /// the source session.
        /// </summary>
        private StrategicRoutingSession _currentSessionOnExit;
        private string _currentSessionOnExitText;        
        private ObservableCollection<StrategicRoutingSession> _currentSessionOnExitCollection;        
        private bool _transferCustomProperties;
        private bool _maintainTerritoryId;        
        private bool _updatePreviousInformation;
        private bool _setAssignDays;
        private bool _setAssignDaysYes;
        private bool _transferTerritories;
        private int _selectedTerritoriesCount;
        private ObservableCollection<Territory> _territoriesCollection;        
        private bool _includeUnassignedOrders;
        /// <summary>
        /// Holds either every recurring order from the data store, after a tree refresh, or the
        /// subset chosen in the advanced view.
        /// </summary>
        private IEnumerable<RecurringOrder> _selectedRecurringOrders;
        private int _selectedRecurringOrdersCount;
        /// <summary>
        /// Number of recurring orders at the last tree refresh. It is shown when "all" is chosen
        /// and decides whether the Advanced command is enabled.
        /// </summary>
        private int _selectedRecurringOrdersCountForAll;
        private bool _selectedRecurringOrdersAll;
        private ITransferSessionService _transferSessionService;
        private TransferRecurringOrdersJobInfo _jobInfo;
        /// <summary>
        /// Key returned when a job is submitted. It is null while no job exists or when submission
        /// failed, and it is used to filter job update events and to cancel the job.
        /// </summary>
        private long? _jobEntityKey;
        private TransferRecurringOrdersJobState _state;
        private bool _isCanceling;
        private bool _isProcessing;
        private bool _isComplete;
        /// <summary>
        /// Read by the Error branch of the State setter. When it is null, the generic
        /// unexpected-error text is shown instead.
        /// </summary>
        private string _errorMessage;
        private string _statusMessage;
        private bool _hasErrors;
        private readonly IPlanningSessionDataService _planningSessionDataService;        

        #endregion

        #region Constructors

        public TransferSessionViewModel(ICustomLogger customLogger, 
                                        IProgressBarViewModel progressBarViewModel, 
                                        IUnityContainer unityContainer, 
                                        IApplicationStatusService statusService,
                                        ITransferSessionService transferSessionService, 
                                        IEventAggregator eventAggregator, 
                                        ITerritoryDataStore territoryDataStore, 
                                        IPlanningSessionContextService contextService, 
                                        IPlanningSessionDataService planningSessionDataService,
                                        IUserMessageService userMessageService,
                                        UserSession userSession)
        {
            _logger = customLogger;            
            _territoryDataStore = territoryDataStore;            
            _unityContainer = unityContainer;                            
            _eventAggregator = eventAggregator;            
            _statusService = statusService;            
            _transferSessionService = transferSessionService;
            _contextService = contextService;
            _planningSessionDataService = planningSessionDataService;
            _userMessageService = userMessageService;
            _userSession = userSession;

            // If resolution yields null, EntityCache is registered as the implementation and the
            // cache is resolved a second time.
            _entityCache = unityContainer.Resolve<IEntityCache<StrategicRoutingSession>>();
            if(_entityCache == null)
            {
                unityContainer.RegisterType<IEntityCache<StrategicRoutingSession>, EntityCache<StrategicRoutingSession>>();
                _entityCache = unityContainer.Resolve<IEntityCache<StrategicRoutingSession>>();
            }

            TitleInfo.Title = TransferSessionView.TransferSessionDialogTitle;
            // Defaults are copy mode, transfer custom properties, keep territory ids, assign-days
            // answer Yes, territory mode and all recurring orders.
            TransferCopy = true;
            TransferCustomProperties = true;
            MaintainTerritoryId = true;
            SetAssignDaysYes = true;
            TransferTerritories = true;
            TerritoriesCollection = new ObservableCollection<Territory>();
            SelectedTerritoriesCollection = new ObservableCollection<Territory>();
            // Keeps SelectedTerritoriesCount equal to the selection size, which TransferCanExecute
            // reads.
            SelectedTerritoriesCollection.CollectionChanged += SelectedTerritoriesCollectionChanged;
            // This runs before _selectedRecurringOrders is assigned. That works because the true
            // branch of the setter reads only the stored count, which is still 0.
            SelectedRecurringOrdersAll = true;
            _selectedRecurringOrders = new List<RecurringOrder>();
            ProgressBarViewModel = progressBarViewModel;
            // The progress range is 0.0 to 1.0, matching the 0.0 and 1.0 values that the State
            // setter writes.
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMaximum = 1.0;
            ProgressBarViewModel.ProgressMinimum = 0.0;            
            AdvancedCommand = new DelegateCommandEx<object>(AdvancedExecute, AdvancedCanExecute, _logger, false);
            TransferCommand = new DelegateCommandEx<object>(TransferExecute, TransferCanExecute, _logger, true);
            CancelJobCommand = new DelegateCommandEx<object>(CancelJobExecute, CancelJobCanExecute, _logger, false);

            // These four subscriptions are removed again in OnDispose.
            _territoryDataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<TransferRecurringOrdersJobInfo>>().Subscribe(HandleTransferRecurringOrdersJobInfoUpdated);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<StrategicRoutingSession>>().Subscribe(HandleSessionCreatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Subscribe(HandleSessionDeletedEvent);

            _customerLicenseInfoService = unityContainer.Resolve<CustomerLicenseInfoService>();
        }

        #endregion

        #region Properties        

        public StrategicRoutingSession SourceSession
        {
            get { return _sourceSession; }
            set
            {
                if (_sourceSession != value)
                {                    
                    _sourceSession = value;
                    // Description is read from the new value, so a null session cannot be assigned
                    // here.
                    SourceSessionText = value.Description;
                    OnPropertyChanged("SourceSession");
                    OnPropertyChanged("SourceSessionText");
                }
            }
        }

        public string SourceSessionText { get; private set; }        

        public bool TransferCopy
        {
            get { return _transferCopy; }
            set
            {
                if (_transferCopy != value)
                {                  
                    _transferCopy = value;
                    OnPropertyChanged("TransferCopy");
                    OnPropertyChanged("TransferMove");
                }
            }
        }

        /// <summary>
        /// Stored only as the inverse of TransferCopy. The setter goes through TransferCopy, so
        /// change notifications are raised for both properties.
        /// </summary>
        public bool TransferMove
        {
            get { return !_transferCopy; }
            set { TransferCopy = !value; }
        }

        public IEntityListViewModel<StrategicRoutingSession> DestinationSessionsViewModel { get; set; }

        public string CurrentSessionOnExitText
        {
            get { return _currentSessionOnExitText; }
            set
            {
                if (_currentSessionOnExitText != value)
                {
                    _currentSessionOnExitText = value;
                    OnPropertyChanged("CurrentSessionOnExitText");
                }
            }
        }

        public StrategicRoutingSession CurrentSessionOnExit
        {
            get { return _currentSessionOnExit; }
            set
            {
                if (_currentSessionOnExit != value)
                {
                    _currentSessionOnExit = value;
                    OnPropertyChanged("CurrentSessionOnExit");
                    // The exit text shows the session Identifier, while the source text shows its
                    // Description.
                    CurrentSessionOnExitText = _currentSessionOnExit.Identifier;
                }
            }
        }

        public ObservableCollection<StrategicRoutingSession> CurrentSessionOnExitCollection
        {
            get { return _currentSessionOnExitCollection; }
            set
            {
                if(_currentSessionOnExitCollection != value)
                {
                    _currentSessionOnExitCollection = value;
                    OnPropertyChanged("CurrentSessionOnExitCollection");
                }
            }
        }
        
        public bool TransferCustomProperties
        {
            get { return _transferCustomProperties; }
            set
            {
                if (_transferCustomProperties != value)
                {
                    _transferCustomProperties = value;
                    OnPropertyChanged("TransferCustomProperties");
                }
            }
        }

        public bool MaintainTerritoryId
        {
            get { return _maintainTerritoryId; }
            set
            {
                if (_maintainTerritoryId != value)
                {
                    _maintainTerritoryId = value;
                    OnPropertyChanged("MaintainTerritoryId");
                }
            }
        }        

        public bool UpdatePreviousInformation
        {
            get { return _updatePreviousInformation; }
            set
            {
                if (_updatePreviousInformation != value)
                {
                    _updatePreviousInformation = value;
                    OnPropertyChanged("UpdatePreviousInformation");
                }
            }
        }

        public bool SetAssignDays
        {
            get { return _setAssignDays; }
            set
            {
                if (_setAssignDays != value)
                {
                    _setAssignDays = value;
                    OnPropertyChanged("SetAssignDays");
                }
            }
        }

        public bool SetAssignDaysYes
        {
            get { return _setAssignDaysYes; }
            set
            {
                if (_setAssignDaysYes != value)
                {                  
                    _setAssignDaysYes = value;
                    OnPropertyChanged("SetAssignDaysYes");
                    OnPropertyChanged("SetAssignDaysNo");
                }
            }
        }

        public bool SetAssignDaysNo
        {
            get { return !_setAssignDaysYes; }
            set { SetAssignDaysYes = !value; }
        }

        public bool TransferTerritories
        {
            get { return _transferTerritories; }
            set
            {
                if (_transferTerritories != value)
                {
                    _transferTerritories = value;
                    // SelectedRecurringOrdersAdvanced and TransferRecurringOrders are both derived
                    // from this flag, so their bindings are refreshed here too.
                    OnPropertyChanged("SelectedRecurringOrdersAdvanced");
                    OnPropertyChanged("TransferRecurringOrders");
                    OnPropertyChanged("TransferTerritories");
                }
            }
        }

        public int SelectedTerritoriesCount
        {
            get { return _selectedTerritoriesCount; }
            set
            {
                if (_selectedTerritoriesCount != value)
                {
                    _selectedTerritoriesCount = value;
                    OnPropertyChanged("SelectedTerritoriesCount");
                }
            }
        }

        public ObservableCollection<Territory> TerritoriesCollection
        {
            get { return _territoriesCollection; }
            set
            {
                if (_territoriesCollection != value)
                {
                    _territoriesCollection = value;
                    OnPropertyChanged("TerritoriesCollection");
                }
            }
        }

        public ObservableCollection<Territory> SelectedTerritoriesCollection { get; set; }

        public bool IncludeUnassignedOrders
        {
            get { return _includeUnassignedOrders; }
            set
            {
                if (_includeUnassignedOrders != value)
                {
                    _includeUnassignedOrders = value;
                    OnPropertyChanged("IncludeUnassignedOrders");
                }
            }
        }

        /// <summary>
        /// The two modes exclude each other: recurring-order mode is simply "not territory mode".
        /// </summary>
        public bool TransferRecurringOrders
        {
            get { return !TransferTerritories; }
            set { TransferTerritories = !value; }
        }

        public int SelectedRecurringOrdersCount
        {
            get { return _selectedRecurringOrdersCount; }
            set
            {
                if (_selectedRecurringOrdersCount != value)
                {
                    _selectedRecurringOrdersCount = value;
                    OnPropertyChanged("SelectedRecurringOrdersCount");                    
                }
            }
        }

        public bool SelectedRecurringOrdersAll
        {
            get { return _selectedRecurringOrdersAll; }
            set
            {
                if (_selectedRecurringOrdersAll != value)
                {
                    _selectedRecurringOrdersAll = value;

                    OnPropertyChanged("SelectedRecurringOrdersAll");
                    OnPropertyChanged("SelectedRecurringOrdersAdvanced");

                    // Switches the shown count between the full set and the advanced subset. For
                    // example, with 120 orders at the last refresh and 15 chosen in the advanced
                    // view, true shows 120 and false shows 15. Right after a tree refresh, the
                    // subset is the full list, so false also shows 120.
                    if(_selectedRecurringOrdersAll)
                    {
                        SelectedRecurringOrdersCount = _selectedRecurringOrdersCountForAll;
                    }
                    else
                    {
                        SelectedRecurringOrdersCount = _selectedRecurringOrders.Count();
                    }
                }
            }
        }

        public bool SelectedRecurringOrdersAdvanced
        {
            // True only in recurring-order mode with "all" turned off. The setter does not look at
            // the mode.
            get { return !TransferTerritories && !_selectedRecurringOrdersAll; }
            set { SelectedRecurringOrdersAll = !value; }
        }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }
        public ICommand AdvancedCommand { get; set; }
        public ICommand TransferCommand { get; set; }
        public ICommand CancelJobCommand { get; set; }        

        public bool ShowClose
        {
            // True in every state except Processing.
            get { return State == TransferRecurringOrdersJobState.Ready || State == TransferRecurringOrdersJobState.Complete ||
                         State == TransferRecurringOrdersJobState.Error || State == TransferRecurringOrdersJobState.Canceled; }
        }

        public bool ShowCancel
        {
            // The Cancel button disappears once a cancel request has been sent, even while the job
            // is still running.
            get { return State == TransferRecurringOrdersJobState.Processing && !IsCanceling; }
        }

        public bool IsCanceling
        {
            get { return _isCanceling; }
            set
            {
                if (_isCanceling != value)
                {
                    _isCanceling = value;
                    OnPropertyChanged("IsCanceling");
                }
            }
        }

        public bool IsProcessing
        {
            get { return _isProcessing; }
            set
            {
                if (_isProcessing != value)
                {
                    _isProcessing = value;
                    OnPropertyChanged("IsProcessing");
                }
            }
        }

        public bool IsComplete
        {
            get { return _isComplete; }
            set
            {
                if (_isComplete != value)
                {
                    _isComplete = value;
                    OnPropertyChanged("IsComplete");
                }
            }
        }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (_statusMessage != value)
                {
                    _statusMessage = value;
                    OnPropertyChanged("StatusMessage");
                }
            }
        }

        public bool HasErrors
        {
            get { return _hasErrors; }
            set
            {
                if (_hasErrors != value)
                {
                    _hasErrors = value;
                    OnPropertyChanged("HasErrors");
                }
            }
        }

        private TransferRecurringOrdersJobState State
        {
            get { return _state; }
            // Always assigns and applies the branch, even when the state is unchanged. Each
            // Processing update therefore resets StatusMessage to the processing caption before
            // the handler may overwrite it with an ETA.
            set
            {
                _state = value;

                if (_state == TransferRecurringOrdersJobState.Ready)
                {
                    IsProcessing = false;
                    IsComplete = false;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 0.0;
                }
                else if (_state == TransferRecurringOrdersJobState.Processing)
                {
                    IsProcessing = true;
                    IsComplete = false;
                    StatusMessage = TransferSessionView.StateProcessingCaption;
                }
                else if (_state == TransferRecurringOrdersJobState.Complete)
                {
                    IsProcessing = false;
                    IsComplete = true;
                    StatusMessage = TransferSessionView.StateCompleteCaption;
                    ProgressBarViewModel.IsProgressBarIndeterminate = false;
                    ProgressBarViewModel.ProgressValue = 1.0;
                    
                    _targetSession = CurrentSessionOnExit;
                }
                else if (_state == TransferRecurringOrdersJobState.Error)
                {
                    IsProcessing = false;
                    IsBusy = false;

                    // The text is the localized error prefix followed by the captured service
                    // message, or by the generic error text when none was captured.
                    if (_errorMessage != null)
                        StatusMessage = $"{ProjectResources.Error}: {_errorMessage}";
                    else
                        StatusMessage = $"{ProjectResources.Error}: {ProjectResources.AnUnexpectedErrorHasOccurredError}";

                    ProgressBarViewModel.ProgressValue = 0.0;
                    _logger.LogError(StatusMessage);
                    _targetSession = null;
                }
                else if (_state == TransferRecurringOrdersJobState.Canceled)
                {
                    IsCanceling = false;
                    IsProcessing = false;
                    IsBusy = false;
                    StatusMessage = TransferSessionView.StateCanceledCaption;
                    ProgressBarViewModel.ProgressValue = 0.0;
                    _targetSession = null;
                }

                OnStateChanged();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the dialog for the given source session. The exit-session choices are every cached
        /// session, sorted by Description, and the current choice starts as the source session.
        /// </summary>
        public void Populate(StrategicRoutingSession session)
        {
            SourceSession = session;
            CurrentSessionOnExitCollection = new ObservableCollection<StrategicRoutingSession>(_entityCache.Cache.OrderBy(x => x.Description));
            CurrentSessionOnExit = SourceSession;
            DestinationSessionsViewModel?.Initialize();
            
            // When no refresh is started, the data is loaded at once. Otherwise loading is left to
            // the DataTreeUpdatedEvent subscription.
            if (!_territoryDataStore.CheckToRefreshTree())
                DataTreeUpdatedEventHandler();

            StatusMessage = TransferSessionView.StateReadyCaption;
        }

        /// <summary>
        /// Takes the subset chosen in the advanced view. The list is stored before Advanced is set,
        /// because that setter counts _selectedRecurringOrders. The count is then set again
        /// explicitly, for the case where Advanced was already on and the setter did nothing.
        /// </summary>
        public void SetSelectedRecurringOrdersAdvanced(IEnumerable<RecurringOrder> selectedRecurringOrders)
        {
            _selectedRecurringOrders = selectedRecurringOrders;
            SelectedRecurringOrdersAdvanced = true;
            SelectedRecurringOrdersCount = _selectedRecurringOrders.Count();
        }

        #endregion

        #region Protected Methods

        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<TransferRecurringOrdersJobInfo>>().Unsubscribe(HandleTransferRecurringOrdersJobInfoUpdated);
            _territoryDataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<StrategicRoutingSession>>().Unsubscribe(HandleSessionCreatedEvent);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Unsubscribe(HandleSessionDeletedEvent);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Enabled only when the last tree refresh found at least one recurring order.
        /// </summary>
        private bool AdvancedCanExecute(object view)
        {
            return _selectedRecurringOrdersCountForAll > 0;
        }

        /// <summary>
        /// Opens the advanced selection view. The current subset is passed only in advanced mode,
        /// otherwise null. Territories are passed sorted by Identifier, together with this view
        /// model.
        /// </summary>
        private void AdvancedExecute(object view)
        {
            var advancedView = _unityContainer.Resolve<TransferSessionAdvancedView>();
            IEnumerable<RecurringOrder> selected = null;
            
            if(SelectedRecurringOrdersAdvanced)
                selected = _selectedRecurringOrders;

            var territories = _territoryDataStore.GetAllTerritories();
            advancedView.ViewModel.Populate(territories.OrderBy(t => t.Identifier), selected, this);
            RegionTool.AddView(advancedView);
        }
        
        /// <summary>
        /// Builds the service request. In recurring-order mode, the order keys come from a fresh
        /// data-store query when "all" is chosen, or from the stored subset, and no territory keys
        /// are sent. In territory mode, the selected territory keys are sent, plus unassigned order
        /// keys only when IncludeUnassignedOrders is set. Destination keys are null when the list
        /// view model is not an IBaseListViewModel.
        /// </summary>
        private TransferRecurringOrdersParameters GetTransferRecurringOrdersParameters()
        {
            long[] recurringOrderEntityKeys;
            long[] territoryEntityKeys;

            if (TransferRecurringOrders)
            {
                recurringOrderEntityKeys = (_selectedRecurringOrdersAll ? _territoryDataStore.GetRecurringOrders() : _selectedRecurringOrders).Select(x => x.EntityKey).ToArray();
                territoryEntityKeys = null;
            }
            else
            {
                recurringOrderEntityKeys = IncludeUnassignedOrders ?
                                                _territoryDataStore.GetUnassignedRecurringOrders().Select(x => x.EntityKey).ToArray() :
                                                null;
                territoryEntityKeys = SelectedTerritoriesCollection.Select(x => x.EntityKey).ToArray();
            }

            var parameters = new TransferRecurringOrdersParameters
            {
                RecurringOrderEntityKeys = recurringOrderEntityKeys,
                TerritoryEntityKeys = territoryEntityKeys,
                DestinationStrategicSessionEntityKeys = (DestinationSessionsViewModel as IBaseListViewModel<StrategicRoutingSession>)?.SelectedItems.Select(s => s.EntityKey).ToArray(),
                MaintainTerritoryAssignment = MaintainTerritoryId,
                TransferCopy = TransferCopy,
                SetAssignDays = null,
                UpdateCustomProperties = TransferCustomProperties,
                UpdatePrevious = UpdatePreviousInformation
            };

            // SetAssignDays is three-valued: null when the option is off, otherwise the Yes/No
            // choice. For example, option on with No chosen sends false.
            if (SetAssignDays)
                parameters.SetAssignDays = SetAssignDaysYes;

            return parameters;
        }

        private bool CancelJobCanExecute(object view)
        {
            return ShowCancel;
        }

        /// <summary>
        /// Only asks the service to cancel. The Canceled state is entered later, when a job update
        /// reports JobState.Cancelled.
        /// </summary>
        private void CancelJobExecute(object view)
        {
            _transferSessionService.CancelJob(_jobEntityKey);
            IsCanceling = true;            
        }

        private bool TransferCanExecute(object view)
        {
            if (State == TransferRecurringOrdersJobState.Processing)
                return false;            

            // Needs at least one order in recurring-order mode. In territory mode it needs one
            // selected territory, or unassigned orders included with at least one such order
            // existing. For example, territory mode with no territories selected and unassigned
            // orders included is enabled only if the data store returns an unassigned order.
            return (TransferRecurringOrders && SelectedRecurringOrdersCount > 0) ||
                   (TransferTerritories &&
                   ((IncludeUnassignedOrders && _territoryDataStore.GetUnassignedRecurringOrders().Count() > 0) ||
                   SelectedTerritoriesCount > 0));
        }

        private void TransferExecute(object view)
        {
            var destinationSessions = (DestinationSessionsViewModel as IBaseListViewModel<StrategicRoutingSession>)?.SelectedItems;
            // Stops before any request is sent if a destination session is locked by a user other
            // than the signed-in one.
            if (destinationSessions.Any(x => x.LockedByUser != null && x.LockedByUser.EntityKey != _userSession.User.EntityKey))
            {
                _userMessageService.ShowErrorMessage(PlanningResources.PlanningSessionAlreadyLockedMessage);
                return;
            }

            // When the current session has a cycle-week count, any destination with a different
            // count triggers an OK/Cancel prompt, and Cancel aborts the transfer.
            if (PlanningSessionContext.Current.Session.CycleWeeks.HasValue)
            {
                var currentCycleWeeks = PlanningSessionContext.Current.Session.CycleWeeks.Value;
                var checkCyclesWeeks = destinationSessions.Any(x => x.CycleWeeks != currentCycleWeeks);
                if (checkCyclesWeeks)
                {
                    var result = _userMessageService.AskQuestion(TransferSessionView.CycleWeeksWarningMessage, TransferSessionView.CycleWeeksWarningCaption, MessageBoxButton.OKCancel);
                    if (result == MessageBoxResult.Cancel)
                        return;
                }
            }

            // Forgets the previous job so that its late updates no longer match _jobEntityKey.
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            var parameters = GetTransferRecurringOrdersParameters();
            try
            {
                _jobEntityKey = _transferSessionService.TransferRecurringOrders(parameters);
            }
            catch (FaultException<TransferErrorCode> faultException)
            {
                // Only an InvalidTransfer fault supplies the shown message. Other fault statuses
                // leave _errorMessage unchanged. Exceptions other than
                // FaultException<TransferErrorCode> are not caught here.
                if (faultException.Detail.Status == ErrorCode.InvalidTransfer)
                    _errorMessage = faultException.Message;

                _jobEntityKey = null;
            }

            // A missing job key means submission failed, so the dialog goes straight to Error.
            // Otherwise it waits in Processing for job updates.
            State = _jobEntityKey == null ? TransferRecurringOrdersJobState.Error : TransferRecurringOrdersJobState.Processing;
        }

        private void OnStateChanged()
        {
            OnPropertyChanged("ShowClose");
            OnPropertyChanged("ShowCancel");
        }

        /// <summary>
        /// Reloads after the territory tree changes, and is also called directly from Populate,
        /// hence the optional argument. Any advanced subset is replaced by the full order list, and
        /// the selected territories are cleared, which through CollectionChanged resets
        /// SelectedTerritoriesCount to 0. The territory list is rebuilt sorted by Identifier.
        /// </summary>
        private void DataTreeUpdatedEventHandler(object obj = null)
        {            
            _selectedRecurringOrders = _territoryDataStore.GetRecurringOrders();
            _selectedRecurringOrdersCountForAll = _selectedRecurringOrders.Count();
            SelectedRecurringOrdersCount = _selectedRecurringOrdersCountForAll; 
            SelectedTerritoriesCollection.Clear();
            var territories = _territoryDataStore.GetAllTerritories();
            TerritoriesCollection = new ObservableCollection<Territory>(territories.OrderBy(t => t.Identifier));
        }

        /// <summary>
        /// Only updates whose key matches the current job are handled. Each terminal state returns
        /// at once, so later entries in the same batch are ignored.
        /// </summary>
        private void HandleTransferRecurringOrdersJobInfoUpdated(List<TransferRecurringOrdersJobInfo> jobs)
        {
            foreach (var job in jobs.Where(j => j.EntityKey == _jobEntityKey))
            {
                _jobInfo = job;

                if (_jobInfo.State == JobState.Completed)
                {
                    // Planning license info is cleared and fetched again after a completed
                    // transfer.
                    _customerLicenseInfoService.ClearCachedPlanningLicenseInfo();
                    _customerLicenseInfoService.RetrievePlanningLicenseInfo();
                    if (IsCanceling)
                        IsCanceling = false;

                    State = TransferRecurringOrdersJobState.Complete;

                    // If another exit session was chosen, the context switches to it. Otherwise,
                    // in move mode only, the current session's data is reloaded, through the cache
                    // update for save-on-demand users or through a tree refresh for others. A copy
                    // that stays on the source session reloads nothing.
                    if (_currentSessionOnExit != null && !_currentSessionOnExit.Equals(_sourceSession))
                    {
                        _contextService.ChangeSession(_currentSessionOnExit);
                    }
                    else if (TransferMove)
                    {
                        if (UserPermissions.HasSaveOnDemand)
                        {
                            _planningSessionDataService.UpdatePlanningSessionCache(false, PlanningSessionContext.Current.Session, UpdateStrategicPlanningSessionCacheJobInfo.JobContext.Transferred, true);
                        }
                        else
                        {
                            _territoryDataStore.RefreshTree();
                        }
                    }

                    // Makes WPF re-query the CanExecute of the commands, since the state change
                    // did not come from user input.
                    CommandManager.InvalidateRequerySuggested();
                    return;
                }
                else if (_jobInfo.State == JobState.Error)
                {
                    if (IsCanceling)
                        IsCanceling = false;

                    // Set before State, because the Error branch of the State setter reads
                    // _errorMessage when it builds the status text.
                    _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                    State = TransferRecurringOrdersJobState.Error;
                    CommandManager.InvalidateRequerySuggested();
                    return;
                }
                else if (_jobInfo.State == JobState.Cancelled)
                {
                    // The Canceled branch already clears IsCanceling, so the next line changes
                    // nothing.
                    State = TransferRecurringOrdersJobState.Canceled;
                    IsCanceling = false;
                    CommandManager.InvalidateRequerySuggested();
                    return;
                }
                else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                {
                    State = TransferRecurringOrdersJobState.Processing;

                    // With an estimate of 3 min 20 s, the caption is formatted with "00:03:20".
                    // Without an estimate, the processing caption set by State stays.
                    if (_jobInfo.Result.EstimatedTimeRemaining != null)
                        StatusMessage = string.Format(TransferSessionView.RemainingCaption, _jobInfo.Result.EstimatedTimeRemaining.Value.ToString(EtaFormat));

                    ProgressBarViewModel.ProgressValue = _jobInfo.Result.PercentComplete;
                }
            }
        }

        /// <summary>
        /// Keeps the exit-session choices in step with sessions created elsewhere. A change
        /// notification is raised for each added session.
        /// </summary>
        private void HandleSessionCreatedEvent(List<StrategicRoutingSession> sessions)
        {
            foreach (var session in sessions)
            {
                CurrentSessionOnExitCollection.Add(session);
                OnPropertyChanged("CurrentSessionOnExitCollection");
            }
        }

        /// <summary>
        /// Removes deleted sessions from the exit-session choices, with a change notification
        /// raised for each one.
        /// </summary>
        private void HandleSessionDeletedEvent(List<StrategicRoutingSession> sessions)
        {
            foreach (var session in sessions)
            {
                CurrentSessionOnExitCollection.Remove(session);
                OnPropertyChanged("CurrentSessionOnExitCollection");
            }
        }

        /// <summary>
        /// Mirrors the selection size into SelectedTerritoriesCount on each add, remove or clear.
        /// </summary>
        private void SelectedTerritoriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            SelectedTerritoriesCount = SelectedTerritoriesCollection.Count();
        }

        #endregion
    }
}
