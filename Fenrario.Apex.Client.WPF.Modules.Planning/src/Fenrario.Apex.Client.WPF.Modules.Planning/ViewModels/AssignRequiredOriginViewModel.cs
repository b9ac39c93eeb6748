/*
 * Runs a server-side job that assigns the chosen depots as required origin to a set of recurring
 * orders, and follows that job until it ends. Populate supplies the orders and fills the depot
 * child view model from the depot cache. AssignExecute sends both key sets to the service, keeps
 * the returned job key and publishes a job-active event. Job updates from the event aggregator
 * then move the progress bar, and a terminal state publishes job-complete and switches the dialog
 * back from Cancel to Assign mode. While in Cancel mode the dialog will not close without
 * confirmation, and a territory tree refresh narrows the order list to orders that are still
 * unassigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class AssignRequiredOriginViewModel : BaseDialogViewModel
    {
        #region Fields

        private readonly IAssignRequiredOriginService _assignRequiredOriginService;
        private readonly IEntityCache<Depot> _depotCache;
        private readonly IEventAggregator _eventAggregator;
        private readonly ITerritoryDataStore _territoryDataStore;
        private readonly IUserMessageService _userMessageService;
        /// <summary>
        /// Orders the job targets. Their keys are sent in AssignExecute and reused as the filter in
        /// OnRefreshedTerritoryDataTree.
        /// </summary>
        private IEnumerable<RecurringOrder> _recurringOrders;
        private bool _showAssignButton;
        /// <summary>
        /// Key of the job started by AssignExecute. It is cleared only by CancelExecute; null means
        /// no job has been started.
        /// </summary>
        private long? _jobEntityKey;

        #endregion

        #region Constructors

        public AssignRequiredOriginViewModel(IAssignRequiredOriginService assignRequiredOriginService,
                                             IEntityChildrenViewModel<Depot> depotViewModel,
                                             IEntityCache<Depot> depotCache,
                                             IEventAggregator eventAggregator,
                                             IProgressBarViewModel progressBarViewModel,
                                             ITerritoryDataStore territoryDataStore,
                                             IUserMessageService userMessageService)
        {
            _assignRequiredOriginService = assignRequiredOriginService;
            _depotCache = depotCache;
            _eventAggregator = eventAggregator;
            // These subscriptions are matched by the Unsubscribe calls in OnDispose.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<AssignRequiredOriginJobInfo>>().Subscribe(OnJobInfoUpdated);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Subscribe(OnRefreshedTerritoryDataTree);
            _territoryDataStore = territoryDataStore;
            _userMessageService = userMessageService;

            TitleInfo.Title = AssignRequiredOriginView.AssignRequiredOriginDialogTitle;

            DepotViewModel = depotViewModel;
            AddChild(DepotViewModel);

            ProgressBarViewModel = progressBarViewModel;
            // The range is 0 to 1, so progress values are fractions: 0.5 means half done, and
            // Completed sets exactly 1.
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.ProgressMinimum = 0;

            // Starts in Assign mode. ShowCancelButton is the inverse of this flag, so it is false
            // here.
            ShowAssignButton = true;

            AssignCommand = new DelegateCommandEx<object>(AssignExecute,
                                                          AssignCanExecute);
            CancelCommand = new DelegateCommandEx<object>(CancelExecute,
                                                          CancelCanExecute);
        }

        #endregion

        #region Properties

        public IEntityChildrenViewModel<Depot> DepotViewModel { get; set; }

        public IEnumerable<RecurringOrder> RecurringOrders
        {
            get { return _recurringOrders; }
            set
            {
                if (_recurringOrders != value)
                {
                    _recurringOrders = value;
                    OnPropertyChanged(() => RecurringOrders);
                }
            }
        }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        public bool ShowAssignButton
        {
            get { return _showAssignButton; }
            set
            {
                if (_showAssignButton != value)
                {
                    _showAssignButton = value;
                    OnPropertyChanged(() => ShowAssignButton);
                    // ShowCancelButton has no backing field of its own, so its change notification
                    // must be raised here as well.
                    OnPropertyChanged(() => ShowCancelButton);
                }
            }
        }

        /// <summary>
        /// Derived from ShowAssignButton; setting it true puts the dialog into Cancel mode by
        /// writing the inverse.
        /// </summary>
        public bool ShowCancelButton
        {
            get
            {
                return !ShowAssignButton;
            }
            set
            {
                ShowAssignButton = !value;
            }
        }

        public ICommand AssignCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Populate must run before Assign or a tree refresh, because both read the orders set
        /// here.
        /// </summary>
        public void Populate(IEnumerable<RecurringOrder> recurringOrders)
        {
            RecurringOrders = recurringOrders;

            // Where never returns null; it yields every cached depot that is not deleted, and all
            // of them are added as assigned.
            var unassignedDepots = _depotCache.Cache.Where(x => !x.IsDeleted);
            if (unassignedDepots != null && unassignedDepots.Any())
            {
                DepotViewModel.AssignedEntities.AddRange(unassignedDepots, false);
            }
        }

        /// <summary>
        /// Cancel mode means a job is in progress, so the base close check is skipped and closing
        /// is refused.
        /// </summary>
        protected override bool CanClose(object dialogView)
        {
            if (ShowCancelButton)
            {
                return false;
            }

            return base.CanClose(dialogView);
        }

        /// <summary>
        /// In Cancel mode the user must answer Yes before the close request is passed on to the
        /// base class.
        /// </summary>
        protected override void FireRequestClose(object dialogView)
        {
            if (ShowCancelButton)
            {
                if (_userMessageService.AskQuestion(AssignRequiredOriginView.ConfirmCloseMessage, "",
                                                    MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }
            }

            base.FireRequestClose(dialogView);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<AssignRequiredOriginJobInfo>>()
                            .Unsubscribe(OnJobInfoUpdated);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Unsubscribe(OnRefreshedTerritoryDataTree);

            if (DepotViewModel != null)
            {
                DepotViewModel.Dispose();
            }

            if (ProgressBarViewModel != null)
            {
                ProgressBarViewModel.Dispose();
            }
        }

        /// <summary>
        /// Assign is enabled only while at least one depot is assigned.
        /// </summary>
        private bool AssignCanExecute(object obj)
        {
            return DepotViewModel.AssignedEntities.Any();
        }

        private void AssignExecute(object obj)
        {
            // ToArray takes a snapshot of the keys, so later edits to the depot list do not change
            // the request.
            var parameters = new AssignRequiredOriginJobParameters()
            {
                DepotEntityKeys = DepotViewModel.AssignedEntities.Select(x => x.EntityKey).ToArray(),
                RecurringOrderEntityKeys = _recurringOrders.Select(x => x.EntityKey).ToArray()
            };

            _jobEntityKey = _assignRequiredOriginService.AssignRequiredOrigin(parameters);
            // A null key means no job was started. In that case no event is published and the
            // dialog stays in Assign mode.
            if (_jobEntityKey.HasValue)
            {
                _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);
            }
            // Resets the bar so that a second run does not begin from the previous run's progress.
            ProgressBarViewModel.ProgressValue = 0;
            ShowCancelButton = _jobEntityKey.HasValue;
        }

        private bool CancelCanExecute(object obj)
        {
            return _jobEntityKey.HasValue;
        }

        private void CancelExecute(object obj)
        {
            // CancelJob is called even when the key is null.
            _assignRequiredOriginService.CancelJob(_jobEntityKey);
            if (_jobEntityKey.HasValue)
            {
                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(_jobEntityKey.Value);
            }
            // Clearing the key disables Cancel. It also makes OnJobInfoUpdated ignore any later
            // updates for the cancelled job.
            _jobEntityKey = null;
            ShowAssignButton = true;
        }

        /// <summary>
        /// Handles a batch of job updates and acts only on the entry whose key matches the current
        /// job.
        /// </summary>
        private void OnJobInfoUpdated(List<AssignRequiredOriginJobInfo> jobInfos)
        {
            AssignRequiredOriginJobInfo jobInfo = null;

            if (_jobEntityKey.HasValue)
            {
                jobInfo = jobInfos.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
            }

            if (jobInfo == null)
            {
                return;
            }

            // Every terminal state publishes job-complete once per update that reports it, whether
            // the job succeeded or not.
            if (jobInfo.State == JobState.Cancelled || jobInfo.State == JobState.Error || jobInfo.State == JobState.Completed)
            {
                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(jobInfo.EntityKey);
            }

            // Created and Running only move the progress bar. Each terminal state returns the
            // dialog to Assign mode.
            switch (jobInfo.State)
            {
                case JobState.Created:
                case JobState.Running:
                    ProgressBarViewModel.ProgressValue = jobInfo.PercentComplete;
                    break;
                case JobState.Cancelled:
                    ShowAssignButton = true;
                    // Asks the WPF CommandManager to raise RequerySuggested, so the commands'
                    // CanExecute is checked again after the mode switch.
                    CommandManager.InvalidateRequerySuggested();
                    break;
                case JobState.Completed:
                    // Only a completed job refreshes the territory tree, because only then have
                    // origins actually changed.
                    _territoryDataStore.RefreshTree();
                    ProgressBarViewModel.ProgressValue = 1;
                    ShowAssignButton = true;
                    CommandManager.InvalidateRequerySuggested();
                    break;
                case JobState.Error:
                    ShowAssignButton = true;
                    CommandManager.InvalidateRequerySuggested();
                    break;
            }
        }

        /// <summary>
        /// Keeps only those current orders that the data store still reports as unassigned. For
        /// example, 10 shown orders of which 7 received an origin leave 3.
        /// </summary>
        private void OnRefreshedTerritoryDataTree(object obj)
        {
            var entityKeys = RecurringOrders.Select(x => x.EntityKey);

            RecurringOrders = _territoryDataStore.GetUnassignedRecurringOrders()
                                                 .Where(x => entityKeys.Contains(x.EntityKey));
        }

        #endregion
    }
}
