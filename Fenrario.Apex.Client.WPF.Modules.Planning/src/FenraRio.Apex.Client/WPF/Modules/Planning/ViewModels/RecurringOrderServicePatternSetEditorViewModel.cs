/*
 * Assigns a service pattern set, and optionally one pattern within it, to recurring orders, either
 * for the current order alone or for every item in the navigable list at once. A single save picks
 * its path from the order's state: it saves the keys, switches the pattern with a placement, or
 * unroutes and then saves. Each path runs on a background thread and posts its result back to the
 * UI, then refreshes the current order from the territory data store. Assign-all is tracked in
 * State: it unroutes orders first when no pattern is selected, then saves or switches the whole
 * list through the batch update service. Progress events from that service drive the progress bar
 * and move State to Completed or Canceled. Navigating to another item resets State to Ready and
 * clears the progress.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Input;

    using DevExpress.Xpf.Editors;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Services;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

    #endregion

    /// <summary>
    ///     This is the view model for AssignServicePatternSetView view.
    /// </summary>
    public class RecurringOrderServicePatternSetEditorViewModel : RecurringOrderServicePatternSetEditorBaseViewModel
    {
        #region Enums

        /// <summary>
        /// Lifecycle of an assign-all run. AssignAllExecute moves to Running, and the background
        /// work moves to Error on failure. Progress events move to Completed or Canceled, and
        /// NavigateToNextItem resets to Ready. Assign and assign-all can execute only in Ready,
        /// Canceled or Completed, so Running and Error block both.
        /// </summary>
        public enum AssignAllState
        {
            Ready,
            Running,
            Canceled,
            Error,
            Completed
        }

        #endregion

        #region Fields

        private readonly object _cancelLock = new object();

        /// <summary>
        /// Backing field for the lookup text, kept in step with the chosen set by the
        /// ServicePatternSet setter.
        /// </summary>
        private string _servicePatternSetLookupText;

        /// <summary>
        /// Batch service used for the bulk unroute, save and switch of assign-all, for single
        /// saves, and for cancelling a running batch.
        /// </summary>
        private IRecurringOrderBatchUpdateService _recurringOrderBatchUpdateService;

        private readonly IEntityDataService<RecurringOrder> _recurringOrdersDataService;

        /// <summary>
        /// Set by CancelExecute so the cancel command disables after one request, and cleared at
        /// the start of each assign-all run.
        /// </summary>
        private bool _cancelRequested;

        private AssignAllState _assignAllState;

        private string _progressText;

        /// <summary>
        /// Denominator of the progress fraction: unroute count plus update count. For example, 4
        /// orders to unroute and 10 to update give 14.
        /// </summary>
        private int _totalNbrOfAssignAllUpdates;

        /// <summary>
        /// Numerator offset for progress events, so update-phase progress continues from where the
        /// unroute phase ended. It is zeroed at the start and set to the unroute count only after
        /// the unroute phase passes.
        /// </summary>
        private int _nbrOfAssignAllOrdersUnrouted;

        /// <summary>
        /// True while the bulk unroute runs on the background thread. It makes
        /// OnMoveRecurringOrdersCompletedEvent ignore move events raised by that unroute instead of
        /// swapping the current order.
        /// </summary>
        private bool _unroutingOrders;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the injected progress bar to show a percentage over the range 0 to 1 and builds the
        /// three commands. It also subscribes to move-completed and batch-progress events;
        /// OnDispose removes both subscriptions.
        /// </summary>
        public RecurringOrderServicePatternSetEditorViewModel(
            IEventAggregator eventAggregator,
            ICustomLogger logger,
            IUnityContainer container,
            IUserMessageService userMessageService,
            CorePersistableSettings coreSettings,
            IProgressBarViewModel progressBarViewModel,
            ITerritoryDataStore territoryDataStore,
            IRecurringOrderBatchUpdateService recurringOrderBatchUpdateService,
            IEntityDataService<RecurringOrder> recurringOrdersDataService,
            IEntityActionsService<Territory> territoryActionsService,
            ITerritoryManipulationService territoryManipulationService)
            : base(
                eventAggregator,
                logger,
                container,
                userMessageService,
                territoryDataStore,
                coreSettings,
                territoryActionsService,
                territoryManipulationService)
        {
            _recurringOrderBatchUpdateService = recurringOrderBatchUpdateService;
            _recurringOrdersDataService = recurringOrdersDataService;
            base.Logger.SetLoggerName(this.GetType());
            this.TitleInfo.Title = RecurringOrderServicePatternSetEditorBaseView.AssignServicePatternSetViewTitle;
            this.ProgressBarViewModel = progressBarViewModel;
            // The progress value is a fraction from 0 to 1 shown as a percent, matching the ratio
            // computed in OnUpdateServicePatternSetProgressUpdatedEvent.
            this.ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            this.ProgressBarViewModel.IsPercent = true;
            this.ProgressBarViewModel.ProgressMinimum = 0.0;
            this.ProgressBarViewModel.ProgressMaximum = 1.0;
            // Starts as an empty list so the ServicePatternSet setter can clear it before any set
            // has been chosen.
            this.ServicePatterns = new List<ServicePattern>();
            this.AssignCommand = new DelegateCommandEx(this.AssignExecute, this.AssignCanExecute, true);
            this.AssignAllCommand = new DelegateCommandEx(this.AssignAllExecute, this.AssignAllCanExecute, true);
            this.CancelCommand = new DelegateCommandEx<object>(
                this.CancelExecute,
                this.CancelCanExecute,
                this.Logger,
                true);

            // Lets a move made elsewhere replace the current order with the moved instance.
            base.EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>()
                .Subscribe(this.OnMoveRecurringOrdersCompletedEvent);

            // Batch progress reports drive the progress bar and the final Completed or Canceled
            // state.
            base.EventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>()
                .Subscribe(this.OnUpdateServicePatternSetProgressUpdatedEvent);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set selection is locked while assign-all runs or after it fails; Error is left only by
        /// navigating, which resets State to Ready.
        /// </summary>
        public bool CanEditServicePatternSet
        {
            get
            {
                return !this.AssignAllIsRunning && !this.AssignAllError;
            }
        }

        public bool CanEditServicePattern
        {
            get
            {
                // A pattern can be picked only once a set is chosen. For an unassigned order this
                // also requires resolution mode, and editing is locked while a single save is
                // waiting.
                return this.ServicePatternSet != null && (!this.RecurringOrderIsUnassigned || this.IsResolutionMode)
                       && !this.AssignAllIsRunning && !this.AssignAllError && !this.IsWaiting;
            }
        }

        public ICommand AssignCommand { get; set; }

        public ICommand AssignAllCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        public bool AssignAllIsRunning
        {
            get
            {
                return this.State == AssignAllState.Running;
            }
        }

        public bool AssignAllError
        {
            get
            {
                return this.State == AssignAllState.Error;
            }
        }

        /// <summary>
        /// Many bindings derive from State, so the setter raises change notifications for each
        /// dependent property. It returns early when the value is unchanged.
        /// </summary>
        public AssignAllState State
        {
            get
            {
                return _assignAllState;
            }

            set
            {
                if (_assignAllState == value)
                {
                    return;
                }

                _assignAllState = value;
                this.OnPropertyChanged("State");
                this.OnPropertyChanged("AssignAllError");
                this.OnPropertyChanged("AssignAllIsRunning");
                this.OnPropertyChanged("CanEditServicePatternSet");
                this.OnPropertyChanged("CanEditServicePattern", false, false);
            }
        }

        public string ProgressText
        {
            get
            {
                return _progressText;
            }

            set
            {
                if (_progressText == value)
                {
                    return;
                }

                _progressText = value;
                this.OnPropertyChanged("ProgressText");
            }
        }

        /// <summary>
        /// Re-raises CanEditServicePattern because that property depends on whether the newly set
        /// order is unassigned.
        /// </summary>
        public override RecurringOrder RecurringOrder
        {
            get
            {
                return base.RecurringOrder;
            }

            set
            {
                base.RecurringOrder = value;
                this.OnPropertyChanged("CanEditServicePattern", false, false);
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// In resolution mode this selects the first available pattern, or null when the list is
        /// empty. Otherwise it mirrors the order's current pattern.
        /// </summary>
        public void PopulateServicePatternForCurrentOrder()
        {
            if (this.IsResolutionMode)
            {
                this.SelectedServicePattern = this.ServicePatterns.FirstOrDefault();
            }
            else
            {
                this.SelectedServicePattern = this.RecurringOrder.CurrentServicePattern != null
                                                  ? this.RecurringOrder.CurrentServicePattern
                                                  : null;
            }
        }

        public override ServicePatternSet ServicePatternSet
        {
            get
            {
                return this._servicePatternSet;
            }

            // Order matters here: the lookup text and, on null, the selection, level and pattern
            // list are reset first. The available patterns are then reloaded for the order.
            // Unassigned orders outside resolution mode never get a pattern list.
            set
            {
                this._servicePatternSet = value;
                if (value != null)
                {
                    this.ServicePatternSetLookupText = value.ToString();
                }
                else
                {
                    this.ServicePatternSetLookupText = string.Empty;
                    this.SelectedServicePattern = null;
                    this.CurrentLevel = null;
                    this.ServicePatterns.Clear();
                }

                // During navigation the selected pattern is kept, so the next item's own selection
                // is not wiped by the set change.
                if (this.IsNavigatingToNextItem)
                {
                    if (this.RecurringOrder.State == OrderState.Unassigned && !this.IsResolutionMode)
                    {
                        this.CurrentLevel = null;
                        this.ServicePatterns.Clear();
                    }
                    else
                    {
                        this.SetAvailableServicePatterns();
                    }
                }
                else
                {
                    // A set chosen by the user invalidates any pattern picked from the previous
                    // set, so the selection is cleared before the new patterns load.
                    this.SelectedServicePattern = null;
                    if (this.RecurringOrder.State != OrderState.Unassigned || this.IsResolutionMode)
                    {
                        this.SetAvailableServicePatterns();
                    }
                }

                this.OnPropertyChanged("ServicePatternSet");
                this.OnPropertyChanged("CanEditServicePattern", false, false);
            }
        }

        public string ServicePatternSetLookupText
        {
            get
            {
                return this._servicePatternSetLookupText;
            }

            set
            {
                if (this._servicePatternSetLookupText == value)
                {
                    return;
                }

                this._servicePatternSetLookupText = value;
                this.OnPropertyChanged("ServicePatternSetLookupText");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Closing is blocked while a batch run is still updating the items on a background thread.
        /// </summary>
        protected override bool CanCloseExecute(object o)
        {
            return !this.AssignAllIsRunning;
        }

        protected override void OnDispose()
        {
            base.EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>()
                .Unsubscribe(this.OnMoveRecurringOrdersCompletedEvent);
            base.EventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>()
                .Unsubscribe(this.OnUpdateServicePatternSetProgressUpdatedEvent);
            
            base.OnDispose();
        }

        /// <summary>
        /// Each navigation check is also blocked during assign-all, because the items are being
        /// replaced while it runs.
        /// </summary>
        protected override bool CanNavigateFirst()
        {
            return base.CanNavigateFirst() && !this.AssignAllIsRunning;
        }

        protected override bool CanNavigateNext()
        {
            return base.CanNavigateNext() && !this.AssignAllIsRunning;
        }

        protected override bool CanNavigatePrevious()
        {
            return base.CanNavigatePrevious() && !this.AssignAllIsRunning;
        }

        protected override bool CanNavigateLast()
        {
            return base.CanNavigateLast() && !this.AssignAllIsRunning;
        }

        protected override bool NavigateToCanExecute(string itemNumber)
        {
            return base.NavigateToCanExecute(itemNumber) && !this.AssignAllIsRunning;
        }

        /// <summary>
        /// IsNavigatingToNextItem is raised only around the base navigation so the
        /// ServicePatternSet setter keeps the selection while it runs. State and progress are reset
        /// so an Error, Completed or Canceled result does not carry over to the next item.
        /// </summary>
        protected override void NavigateToNextItem(bool forward)
        {
            this.IsNavigatingToNextItem = true;
            this.State = AssignAllState.Ready;
            this.ProgressBarViewModel.ProgressValue = 0;
            this.ProgressText = string.Empty;
            base.NavigateToNextItem(forward);
            this.IsNavigatingToNextItem = false;
        }

        /// <summary>
        /// Assign-all needs more than one item, a valid editor and an eligible state. At least one
        /// item must also differ from the editor's set or selected pattern; if three items already
        /// match both, this returns false.
        /// </summary>
        private bool AssignAllCanExecute(object arg)
        {
            if (!this.HasMultipleItems)
            {
                return false;
            }

            if (!this.IsValid)
            {
                return false;
            }

            var stateEligible = this.State == AssignAllState.Ready || this.State == AssignAllState.Canceled
                                || this.State == AssignAllState.Completed;
            if (!stateEligible)
            {
                return false;
            }

            return
                this.Items.Count(
                    ro => ro.ServicePatternSet != this.ServicePatternSet || ro.CurrentServicePattern != this.SelectedServicePattern) > 0;
        }

        /// <summary>
        /// Replaces each item with the data store's instance of the same EntityKey and skips items
        /// the store lacks. It loops over a copy because it assigns into Items while iterating.
        /// </summary>
        private void UpdateItemsFromDataStore()
        {
            foreach (var recurringOrder in this.Items.ToList())
            {
                var recurringOrderInDatastore = this.TerritoryDataStore.GetRecurringOrders()
                    .FirstOrDefault(r => r.EntityKey == recurringOrder.EntityKey);

                if (recurringOrderInDatastore == null)
                {
                    continue;
                }

                this.Items[this.Items.IndexOf(recurringOrder)] = recurringOrderInDatastore;
            }
        }

        /// <summary>
        /// Runs the batch in two phases on a background thread. With no pattern selected, orders
        /// that have one are unrouted first. Then every item is saved with the editor's keys, or
        /// switched to the selected pattern. UI-bound properties are changed through
        /// RunOnUIAndWait.
        /// </summary>
        private void AssignAllExecute(object obj)
        {
            this.State = AssignAllState.Running;
            _cancelRequested = false;

            _nbrOfAssignAllOrdersUnrouted = 0;

            // Starts from the data store's current instances so the batch works on fresh objects.
            this.UpdateItemsFromDataStore();

            // When a pattern is selected, nothing is unrouted, because the switch call places the
            // orders itself.
            var recurringOrdersToUnroute = this.SelectedServicePattern == null
                                               ? this.Items.Where(ro => ro.CurrentServicePattern != null).ToList()
                                               : new List<RecurringOrder>();
            // This is the same list object as Items, so in-place replacements during the run also
            // update Items.
            var recurringOrdersToUpdate = this.Items;

            // Example: 10 items, 4 of them with a current pattern, and no pattern selected gives 4
            // + 10 = 14.
            _totalNbrOfAssignAllUpdates = recurringOrdersToUnroute.Count + recurringOrdersToUpdate.Count;
            if (_totalNbrOfAssignAllUpdates == 0)
            {
                return;
            }

            var error = false;

            ThreadHelper.RunInBackground(
                () =>
                {
                    if (recurringOrdersToUnroute.Any())
                    {
                        ThreadHelper.RunOnUIAndWait(
                            () => { this.ProgressText = RecurringOrderServicePatternSetEditorBaseView.UnroutingOrdersCaption; });
                        Thread.Sleep(400);
                        // Marks the bulk unroute so move-completed events raised during it are not
                        // applied to the current order.
                        _unroutingOrders = true;
                        if (!_recurringOrderBatchUpdateService.UnrouteRecurringOrders(recurringOrdersToUnroute))
                        {
                            error = true;
                        }

                        _unroutingOrders = false;
                    }

                    // After the unroute, a failure sets Error and resets the progress. A Canceled
                    // state set by a progress event stops the run before the update phase.
                    if (error || this.State == AssignAllState.Canceled)
                    {
                        if (error)
                        {
                            ThreadHelper.RunOnUIAndWait(() =>
                                {
                                    this.State = AssignAllState.Error;
                                    this.ProgressBarViewModel.ProgressValue = 0;
                                    this.ProgressText = string.Empty;
                                });
                        }

                        {
                            return;
                        }
                    }

                    // Counts the unrouted orders as done, so with 4 unrouted of 14, five update
                    // reports give 9/14.
                    _nbrOfAssignAllOrdersUnrouted = recurringOrdersToUnroute.Count;

                    if (recurringOrdersToUpdate.Any())
                    {
                        ThreadHelper.RunOnUIAndWait(
                            () =>
                            {
                                this.ProgressText =
                                    RecurringOrderServicePatternSetEditorBaseView.UpdatingServicePatternSetsCaption;
                            });
                        Thread.Sleep(400);

                        if (recurringOrdersToUnroute.Any())
                        {
                            // Update the unrouted orders in case the server returned updated instances to the ones we started with when unrouting orders.
                            ThreadHelper.RunOnUIAndWait(() => this.UpdateOrdersFromDatastore(recurringOrdersToUpdate));
                        }

                        // With no pattern, Prepare writes the set key and a null pattern key onto
                        // each order before the save.
                        if (this.SelectedServicePattern == null)
                        {
                            this.Prepare(recurringOrdersToUpdate);
                            if (_recurringOrderBatchUpdateService.SaveRecurringOrders(recurringOrdersToUpdate))
                            {
                                // On success, Items and possibly the current order are swapped for
                                // the data store's instances.
                                this.UpdateItemsFromDatastore(recurringOrdersToUpdate);
                            }
                            else
                            {
                                error = true;
                            }
                        }
                        else
                        {
                            // One placement, derived from the current order's delivery weeks and
                            // territory, is used for the whole batch. Route exceptions are all
                            // ignored and placement is forced.
                            var placement = this.GetSwitchServicePatternPlacement();
                            placement.RouteExceptionsToIgnore = IgnoreFlags.All;
                            placement.AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnore = "All";
                            placement.ShouldForcePlacement = true;

                            if (_recurringOrderBatchUpdateService.SwitchRecurringOrderServicePatterns(recurringOrdersToUpdate, placement))
                            {
                                this.UpdateItemsFromDatastore(recurringOrdersToUpdate);
                            }
                            else
                            {
                                error = true;
                            }
                        }
                    }

                    // The last step only records an error or clears unsaved changes. Completed
                    // comes from the progress event.
                    ThreadHelper.RunOnUIAndWait(() =>
                        {
                            if (error)
                            {
                                this.State = AssignAllState.Error;
                                this.ProgressBarViewModel.ProgressValue = 0;
                                this.ProgressText = string.Empty;
                                return;
                            }

                            this.HasUnsavedChanges = false;
                        });
                }, true);
        }

        /// <summary>
        /// Cancel is available only while a run is active, and only once per run.
        /// </summary>
        private bool CancelCanExecute(object view)
        {
            return this.AssignAllIsRunning && !_cancelRequested;
        }

        /// <summary>
        /// Only asks the service to stop; State becomes Canceled when the service later reports a
        /// cancellation in a progress event.
        /// </summary>
        private void CancelExecute(object view)
        {
            _cancelRequested = true;
            _recurringOrderBatchUpdateService.CancelUpdate();
        }

        /// <summary>
        /// Replaces entries of the given list in place with the data store's instances of matching
        /// keys. Entries without a match stay unchanged.
        /// </summary>
        private void UpdateOrdersFromDatastore(List<RecurringOrder> recurringOrdersToUpdate)
        {
            this.TerritoryDataStore.GetRecurringOrders().Where(
                ro => recurringOrdersToUpdate.Select(uro => uro.EntityKey).Contains(ro.EntityKey))
                .ToList()
                .ForEach(uro =>
                    {
                        var recurringOrder = recurringOrdersToUpdate.FirstOrDefault(ro => ro.EntityKey == uro.EntityKey);
                        if (recurringOrder == null)
                        {
                            return;
                        }

                        recurringOrdersToUpdate[recurringOrdersToUpdate.IndexOf(recurringOrder)] = uro;
                    });
        }

        /// <summary>
        /// For each data store order whose key is in the list, this replaces the matching entry in
        /// Items. If that order is the current one, it also swaps RecurringOrder, which re-raises
        /// CanEditServicePattern.
        /// </summary>
        private void UpdateItemsFromDatastore(List<RecurringOrder> recurringOrdersToUpdate)
        {
            this.TerritoryDataStore.GetRecurringOrders().Where(
                ro => recurringOrdersToUpdate.Select(uro => uro.EntityKey).Contains(ro.EntityKey))
                .ToList()
                .ForEach(ro =>
                    {
                        var recurringOrder = this.Items.FirstOrDefault(itm => itm.EntityKey == ro.EntityKey);
                        if (recurringOrder != null)
                        {
                            this.Items[this.Items.IndexOf(recurringOrder)] = ro;
                        }

                        if (this.RecurringOrder.EntityKey == ro.EntityKey)
                        {
                            this.RecurringOrder = ro;
                        }
                    });
        }

        /// <summary>
        /// Swaps the current order for the data store's instance at CurrentItemIndex and marks that
        /// item saved. It does nothing if the store lacks the order.
        /// </summary>
        private void UpdateCurrentItemFromDatastore()
        {
            var recurringOrderInDatastore = this.TerritoryDataStore.GetRecurringOrders()
                .FirstOrDefault(r => r.EntityKey == this.RecurringOrder.EntityKey);
            if (recurringOrderInDatastore == null)
            {
                return;
            }

            this.RecurringOrder = recurringOrderInDatastore;
            this.RecurringOrders[this.CurrentItemIndex] = recurringOrderInDatastore;
            this.ItemSavedFlags[this.CurrentItemIndex] = true;
        }

        /// <summary>
        /// Prepare writes the editor's keys into the current order on the calling thread, then the
        /// save runs in the background under a wait indicator. The current order is refreshed from
        /// the store whether or not the save succeeded; then onSuccess runs, or editing is
        /// restored.
        /// </summary>
        private void UpdateServicePatternSet(Action onSuccess)
        {
            this.Prepare(new List<RecurringOrder> { this.RecurringOrder });

            ThreadHelper.RunInBackground(
                () =>
                {
                    using (new ApplicationWaitService())
                    {
                        bool success = this._recurringOrderBatchUpdateService.SaveRecurringOrders(new List<RecurringOrder> { this.RecurringOrder });
                        ThreadHelper.RunOnUIAndWait(
                            () =>
                            {
                                var recurringOrderInDatastore = this.TerritoryDataStore.GetRecurringOrders()
                                    .FirstOrDefault(ro => ro.EntityKey == this.RecurringOrder.EntityKey);
                                if (recurringOrderInDatastore != null)
                                {
                                    this.RecurringOrder = recurringOrderInDatastore;
                                    this.RecurringOrders[this.CurrentItemIndex] = recurringOrderInDatastore;
                                    this.ItemSavedFlags[this.CurrentItemIndex] = true;
                                }

                                if (success)
                                {
                                    onSuccess();
                                }
                                else
                                {
                                    this.RestoreEditingAfterFailedSave();
                                }
                            });
                    }
                }, false);
        }

        /// <summary>
        /// Undoes the lock SaveCurrentEntity applies before saving, so the user can change the
        /// selection and retry.
        /// </summary>
        private void RestoreEditingAfterFailedSave()
        {
            this.HasUnsavedChanges = true;
            this.IsWaiting = false;
            this.OnPropertyChanged("CanEditServicePattern", false, false);
        }

        /// <summary>
        /// Copies the editor's set and pattern keys onto each order in place, writing null where
        /// the editor has no selection.
        /// </summary>
        private void Prepare(List<RecurringOrder> recurringOrders)
        {
            recurringOrders.ForEach(r =>
                {
                    if (this.ServicePatternSet != null)
                    {
                        r.ServicePatternSetEntityKey = this.ServicePatternSet.EntityKey;
                    }
                    else
                    {
                        r.ServicePatternSetEntityKey = null;
                    }

                    if (this.SelectedServicePattern != null)
                    {
                        r.CurrentServicePatternEntityKey = this.SelectedServicePattern.EntityKey;
                    }
                    else
                    {
                        r.CurrentServicePatternEntityKey = null;
                    }
                });
        }

        /// <summary>
        /// Builds the placement used to switch patterns. The week count comes from the selected
        /// pattern, or else the session's cycle weeks. The starting week is the order's first
        /// delivery week if it lies in 1..N, or otherwise 1. With a 4-week pattern, first delivery
        /// week 3 gives 3 and week 6 gives 1.
        /// </summary>
        private RecurringOrderPlacement GetSwitchServicePatternPlacement()
        {
            var numberOfWeeksInPattern = this.SelectedServicePattern != null
                                             ? this.SelectedServicePattern.NumberOfWeeksInPatternProperty
                                             : this.RecurringOrder.Session.CycleWeeks.Value;

            var availableWeeks = Enumerable.Range(1, numberOfWeeksInPattern).ToList();
            var startingWeek = this.RecurringOrder.DeliveryWeeks.Any()
                               && availableWeeks.Contains(this.RecurringOrder.DeliveryWeeks[0])
                                   ? RecurringOrder.DeliveryWeeks[0]
                                   : 1;

            // In resolution mode with a pending placement, the territory comes from the
            // placement's route instead of the editor's territory.
            var territory = this.Territory;
            if (this.IsResolutionMode && this.Placement != null && this.Placement.RouteInstance != null)
            {
                territory = this.TerritoryDataStore.AllRoutes.FirstOrDefault(
                    r => r.EntityKey == this.Placement.RouteInstance.EntityKey).Territory;
            }
            var positioning = new OnSwitchServicePatternPlacement
                {
                    DeliveryQuantities = this.RecurringOrder.DeliveryQuantities,
                    ServicePatternEntityKey = this.SelectedServicePattern.EntityKey,
                    ServicePatternSetEntityKey = this.ServicePatternSet.EntityKey,
                    StartingWeek = startingWeek,
                    TerritoryEntityKey = territory.EntityKey
                };

            // Picks the first placement method whose enum name appears in the insert menu item's
            // identifier. If none matches, FirstOrDefault yields the enum's default value.
            positioning.RoutePlacementMethod =
                Enum.GetValues(typeof(RecurringOrderPlacement.PlacementMethod)).OfType<RecurringOrderPlacement.PlacementMethod>().
                     FirstOrDefault(p => StopRecurringOrderRouteInsertMenuItem.Identifier.Contains(p.ToString()));

            // Forcing is chosen when the menu item's identifier contains "Force".
            positioning.ShouldForcePlacement = this.StopRecurringOrderRouteInsertMenuItem.Identifier.Contains("Force");

            return positioning;
        }

        /// <summary>
        /// The placement is built before the background work starts. The switch counts as
        /// successful when its result has a first order; a null or empty result restores editing.
        /// </summary>
        private void SwitchServicePattern(Action onSuccess)
        {
            var placement = this.GetSwitchServicePatternPlacement();

            ThreadHelper.RunInBackground(
                () =>
                {
                    using (new ApplicationWaitService())
                    {
                        var changed = new List<RecurringOrder>();
                        var switched = this.TerritoryManipulationService.SwitchRecurringOrderServicePattern(
                            new List<RecurringOrder> { this.RecurringOrder },
                            placement,
                            ref changed,
                            true);

                        var firstSwitchedOrder = switched != null ? switched.FirstOrDefault() : null;
                        if (firstSwitchedOrder != null && onSuccess != null)
                        {
                            ThreadHelper.RunOnUIAndWait(onSuccess);
                        }
                        else if (firstSwitchedOrder == null)
                        {
                            ThreadHelper.RunOnUIAndWait(() => this.RestoreEditingAfterFailedSave());
                        }
                    }
                }, false);
        }

        /// <summary>
        /// Moves the current order to the best position in its first territory. With no territory,
        /// editing is restored at once without background work. A non-null result counts as
        /// success.
        /// </summary>
        private void UnrouteOrder(Action onSuccess)
        {
            var territory = this.RecurringOrder.Territories.FirstOrDefault();
            if (territory == null)
            {
                this.RestoreEditingAfterFailedSave();
                return;
            }

            ThreadHelper.RunInBackground(
                () =>
                {
                    using (new ApplicationWaitService())
                    {
                        var unrouted = this.TerritoryManipulationService.MoveRecurringOrdersToBestPositionTerritory(
                            new List<RecurringOrder> { this.RecurringOrder },
                            territory, null);
                        if (unrouted != null && onSuccess != null)
                        {
                            ThreadHelper.RunOnUIAndWait(onSuccess);
                        }
                        else if (unrouted == null)
                        {
                            ThreadHelper.RunOnUIAndWait(() => this.RestoreEditingAfterFailedSave());
                        }
                    }
                }, false);
        }

        /// <summary>
        /// Adopts the moved instance of the current order when it appears in the payload and marks
        /// that item saved. Events are ignored during the bulk unroute.
        /// </summary>
        private void OnMoveRecurringOrdersCompletedEvent(MoveRecurringOrdersCompletedEventPayload eventPayload)
        {
            if (this._unroutingOrders)
            {
                return;
            }

            var updatedRecurringOrder =
                eventPayload.RecurringOrders.FirstOrDefault(x => x.EntityKey == this.RecurringOrder.EntityKey);

            if (updatedRecurringOrder == null)
            {
                return;
            }

            this.RecurringOrder = updatedRecurringOrder;
            this.RecurringOrders[this.CurrentItemIndex] = updatedRecurringOrder;
            this.ItemSavedFlags[this.CurrentItemIndex] = true;
        }

        /// <summary>
        /// Progress is (unrouted + updated) / total. With 14 total, 4 unrouted and 10 updated, it
        /// reaches exactly 1 and sets Completed. Otherwise only a report with Canceled changes
        /// state. The caption counts only updated orders, not unrouted ones.
        /// </summary>
        private void OnUpdateServicePatternSetProgressUpdatedEvent(RecurringOrderBatchUpdateProgressUpdatedEventArgs eventArgs)
        {
            if (this.ProgressBarViewModel.IsProgressBarIndeterminate)
            {
                this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
            }

            this.ProgressBarViewModel.ProgressValue = Convert.ToDouble(_nbrOfAssignAllOrdersUnrouted + eventArgs.RecurringOrdersUpdated)
                                                      / Convert.ToDouble(_totalNbrOfAssignAllUpdates);

            if (this.ProgressBarViewModel.ProgressValue == 1)
            {
                this.State = AssignAllState.Completed;
                this.ProgressText = string.Format(
                    RecurringOrderServicePatternSetEditorBaseView.RecurringOrdersUpdatedCaption,
                    eventArgs.RecurringOrdersUpdated);
                this.HasUnsavedChanges = false;
                return;
            }

            if (!eventArgs.Canceled)
            {
                return;
            }

            this.State = AssignAllState.Canceled;
            this.ProgressText = string.Format(
                RecurringOrderServicePatternSetEditorBaseView.RecurringOrdersUpdatedCaption,
                eventArgs.RecurringOrdersUpdated);
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// In resolution mode, a valid editor and an eligible state are enough. Otherwise the
        /// editor also needs unsaved changes and a set or pattern that differs from the current
        /// order's.
        /// </summary>
        protected override bool AssignCanExecute(object arg)
        {
            if (this.IsResolutionMode)
            {
                return this.IsValid &&
                    (this.State == AssignAllState.Completed 
                    || this.State == AssignAllState.Ready 
                    || this.State == AssignAllState.Canceled);
            }

            if (!this.HasUnsavedChanges || !this.IsValid)
            {
                return false;
            }

            if (!(this.State == AssignAllState.Completed || this.State == AssignAllState.Ready || this.State == AssignAllState.Canceled))
            {
                return false;
            }

            return this.RecurringOrder.ServicePatternSet != this.ServicePatternSet
                || this.RecurringOrder.CurrentServicePattern != this.SelectedServicePattern;
        }

        /// <summary>
        /// Refreshes the current order from the data store, then locks editing with IsWaiting until
        /// a callback or RestoreEditingAfterFailedSave releases it. It then picks a path from the
        /// order's state; every callback refreshes the order again and unlocks editing.
        /// </summary>
        protected override void SaveCurrentEntity(object caller)
        {
            var items = new List<RecurringOrder>();
            items.Add(this.RecurringOrder);

            this.UpdateCurrentItemFromDatastore();

            this.HasUnsavedChanges = false;
            this.IsWaiting = true;
            this.OnPropertyChanged("CanEditServicePattern", false, false);

            // An unassigned order is switched, and so placed, only in resolution mode with a
            // placement and a pattern. Otherwise only its keys are saved.
            if (this.RecurringOrder.State == OrderState.Unassigned)
            {
                if(this.IsResolutionMode && this.Placement != null && this.SelectedServicePattern != null)
                {
                    this.SwitchServicePattern(
                        () =>
                        {
                            this.UpdateCurrentItemFromDatastore();
                            this.HasUnsavedChanges = false;
                            this.IsWaiting = false;
                            this.ProgressText = string.Empty;
                            this.OnPropertyChanged("CanEditServicePattern", false, false);
                        });
                }
                else
                {
                    this.UpdateServicePatternSet(
                        () =>
                        {
                            this.UpdateCurrentItemFromDatastore();
                            this.HasUnsavedChanges = false;
                            this.IsWaiting = false;
                            this.ProgressText = string.Empty;
                            this.OnPropertyChanged("CanEditServicePattern", false, false);
                        });
                }

                return;
            }
            
            // A routed order with no pattern selected has its keys saved; with a pattern it is
            // switched.
            if (this.RecurringOrder.State == OrderState.Routed)
            {
                if(this.SelectedServicePattern == null)
                {
                    this.UpdateServicePatternSet(
                        () =>
                        {
                            this.UpdateCurrentItemFromDatastore();
                            this.HasUnsavedChanges = false;
                            this.IsWaiting = false;
                            this.ProgressText = string.Empty;
                            this.OnPropertyChanged("CanEditServicePattern", false, false);
                        });
                }
                else
                {
                    this.SwitchServicePattern(
                    () =>
                    {
                        this.UpdateCurrentItemFromDatastore();
                        this.HasUnsavedChanges = false;
                        this.IsWaiting = false;
                        this.ProgressText = string.Empty;
                        this.OnPropertyChanged("CanEditServicePattern", false, false);
                    });
                }

                return;
            }
            
            // In any other state with no pattern, the order is first moved to the best position in
            // its territory. Only if that succeeds are its keys saved, because the save is chained
            // in the unroute's success callback.
            if (this.SelectedServicePattern == null)
            {
                this.UnrouteOrder(
                    () =>
                    {
                        this.UpdateCurrentItemFromDatastore();

                        this.UpdateServicePatternSet(
                            () =>
                            {
                                this.UpdateCurrentItemFromDatastore();
                                this.HasUnsavedChanges = false;
                                this.IsWaiting = false;
                                this.ProgressText = string.Empty;
                                this.OnPropertyChanged("CanEditServicePattern", false, false);
                            });
                    });

                return;
            }

            // Any other state with a selected pattern is switched to that pattern.
            this.SwitchServicePattern(
                () =>
                {
                    this.UpdateCurrentItemFromDatastore();
                    this.HasUnsavedChanges = false;
                    this.IsWaiting = false;
                    this.ProgressText = string.Empty;
                    this.OnPropertyChanged("CanEditServicePattern", false, false);
                });
        }

        /// <summary>
        /// Re-raises State after a pattern selection change so bindings that depend on it are read
        /// again.
        /// </summary>
        protected override void OnSelectedServicePatterChanged()
        {
            this.OnPropertyChanged("State", false, false);
        }

        #endregion
    }
}
