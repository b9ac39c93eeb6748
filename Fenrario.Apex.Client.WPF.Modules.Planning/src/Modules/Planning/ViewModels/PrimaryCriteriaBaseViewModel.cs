/*
 * Shows a scoreboard of seven summary values: territory count, three capacity sizes, service time,
 * stops and orders. A derived class calls RunBackgroudWorker, and the worker runs the abstract
 * Retrieve or Calculate depending on RetrieveFromServer. While it runs, a 500 ms timer animates
 * every value with growing dots. On success the completion handler assigns
 * CreateTerritoriesTargetValues, whose setter copies the new numbers into the items on the UI
 * thread. The cultures of the constructing thread are captured so the worker and completion code
 * use them too, and OnDispose detaches and disposes both the worker and the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// This is the base class for all the ViewModels containing the primary criteria template.
    /// </summary>
    public abstract class PrimaryCriteriaBaseViewModel : BaseViewModel
    {

        #region Fields

        /// <summary>
        /// Started in bgRetriever_DoWork and stopped on completion or wait timeout; no
        /// synchronizing object is set here, so its Elapsed handler Loading runs on a timer thread
        /// rather than the UI thread.
        /// </summary>
        protected readonly System.Timers.Timer LoadingTimer;
        protected ITerritoryCreationService _territoryCreationService;
        protected ICustomLogger _logger;
        protected IEventAggregator _eventAggregator;
        protected CreateTerritoriesPass _activePass;
        protected ITerritoryDataStore _territoryDataStore;
        /// <summary>
        /// Backing field for CreateTerritoriesTargetValues; it is written only through that
        /// property, so every change triggers the scoreboard refresh.
        /// </summary>
        private CreateTerritoriesTargetValues _createTerritoriesTargetValues;
        /// <summary>
        /// May be replaced by a new instance in RunBackgroudWorker while a request is still
        /// running, so handlers must be detached from the old instance before the field is
        /// overwritten.
        /// </summary>
        protected ApplicationBackgroundWorker _bgRetriever;
        /// <summary>
        /// Cultures of the thread that built the view model, reapplied on the worker thread so
        /// Retrieve and Calculate format values and read resources the same way as the UI.
        /// </summary>
        protected CultureInfo _cultureInfo;
        protected CultureInfo _uiCultureInfo;

        #endregion

        #region Constructors

        protected PrimaryCriteriaBaseViewModel(IEventAggregator eventAggregator, ITerritoryCreationService territoryCreationService, ICustomLogger logger, ITerritoryDataStore dataStore)
        {
            _territoryCreationService = territoryCreationService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _eventAggregator = eventAggregator;
            _territoryDataStore = dataStore;
            // Builds the scoreboard items before anything else can run, because Reset, Loading and
            // UpdateItemViewModels all rely on these fields being filled.
            InitializeItemViewModels();

            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _uiCultureInfo = Thread.CurrentThread.CurrentUICulture;

            _bgRetriever = new ApplicationBackgroundWorker {WorkerSupportsCancellation = true};
            _bgRetriever.DoWork += bgRetriever_DoWork;
            _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;

            // Interval of 500 ms between dot animation steps; the timer is not started here.
            LoadingTimer = new System.Timers.Timer(500);
            LoadingTimer.Elapsed += Loading;
            RetrieveFromServer = false;
        }

        #endregion

        #region Properties

        private readonly string _numStopsIdentifier = "scoreboard_num_stops";
        private readonly string _numOrdersIdentifier = "scoreboard_num_orders";
        private readonly string _numbTerritoriesIdentifier = "scoreboard_num_territories";
        private readonly string _totalServiceTimeIdentifier = "scoreboard_total_service_time";
        private readonly string _totalCapacitySize1Identifier = "scoreboard_total_capacity_size1";
        private readonly string _totalCapacitySize2Identifier = "scoreboard_total_capacity_size2";
        private readonly string _totalCapacitySize3Identifier = "scoreboard_total_capacity_size3";

        /// <summary>
        /// Shown before any result exists and after Reset; Loading treats it as a cue to restart
        /// the dot animation.
        /// </summary>
        private readonly string _resetValue = "-";
        /// <summary>
        /// One animation step, which Loading appends on each tick; see that method for the full
        /// cycle.
        /// </summary>
        private readonly string _loadingValue = ". ";

        private List<SummaryItemViewModel> _itemViewModels;
        private SummaryItemViewModel _totalCapacitySize1;
        private SummaryItemViewModel _totalCapacitySize2;
        private SummaryItemViewModel _totalCapacitySize3;
        private SummaryItemViewModel _numStops;
        private SummaryItemViewModel _numOrders;
        private SummaryItemViewModel _numberOfTerritories;
        private SummaryItemViewModel _totalServiceTime;

        /// <summary>
        /// The Recurring Orders to create Territories from. 
        /// </summary>
        public List<RecurringOrder> SelectedRecurringOrders { get; set; } 

        /// <summary>
        /// The calculated target values.
        /// </summary>
        public CreateTerritoriesTargetValues CreateTerritoriesTargetValues
        {
            get { return _createTerritoriesTargetValues; }
            set
            {
                // Assigning the value it already holds skips the refresh, so the items are not
                // rewritten needlessly.
                if (CreateTerritoriesTargetValues != value)
                {
                    _createTerritoriesTargetValues = value;
                    // The setter is reached from the worker's completion handler; RunOnUI ensures
                    // the bound item values change on the UI thread.
                    ThreadHelper.RunOnUI(UpdateItemViewModels);
                }
            }
        }


        /// <summary>
        /// The collection of scoreboard items display in the UI.
        /// </summary>
        public ObservableCollectionEx<SummaryItemViewModel> DisplayedItemViewModels { get; private set; }

        /// <summary>
        /// Flag to indicate whether to calculate target values locally or from database.
        /// </summary>
        public bool RetrieveFromServer { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Does not stop LoadingTimer; if a calculation is running, the next tick turns "-" back
        /// into ". ".
        /// </summary>
        public void Reset()
        {
            foreach (var item in _itemViewModels)
            {
                item.Value = _resetValue;
            }
        }

        /// <summary>
        /// If a calculation is still running, it is asked to cancel and its handlers are detached,
        /// so its result is never applied and a fresh worker takes over. The old worker's DoWork
        /// still runs to its end in the background.
        /// </summary>
        protected void RunBackgroudWorker()
        {
            if (_bgRetriever.IsBusy)
            {
                _logger.LogInfo("Worker is busy, cancelling current request. and creating a new worker thread.");
                _bgRetriever.CancelAsync();
                UnregisterBgRetrieverEvents();

                _bgRetriever = new ApplicationBackgroundWorker { WorkerSupportsCancellation = true };
                _bgRetriever.DoWork += bgRetriever_DoWork;
                _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;
            }

            // With false, DoWork runs Retrieve or Calculate without the ApplicationWaitService
            // wrapper; true takes the wrapped path.
            _bgRetriever.RunWorkerAsync(false); //this sets bool as false if we don't call BgRetriever from OOTBLogic
        }

        /// <summary>
        /// Handlers are detached before disposal, so a worker finishing later does not call back
        /// into this view model; the timer is unhooked before it is disposed for the same reason.
        /// </summary>
        protected override void OnDispose()
        {
            UnregisterBgRetrieverEvents();
            _bgRetriever.Dispose();
            LoadingTimer.Elapsed -= Loading;
            LoadingTimer.Dispose();
            base.OnDispose();
        }

        /// <summary>
        /// Polls every 2 s, blocking the calling thread, until the data store is not refreshing and
        /// its last refreshed session key matches the current planning session. It returns false
        /// once more than 5 minutes have passed; that check follows each sleep, so the wait can
        /// reach about 5 min 2 s, and it also stops the dot animation. Example: a refresh that ends
        /// at 7 s returns true at the check after the fourth sleep (8 s).
        /// </summary>
        protected bool CheckAndWaitForOrderRetrieval()
        {
            var time = DateTime.Now;
            while (_territoryDataStore.GetRefreshState() ||
                   _territoryDataStore.GetLastRefreshedSessionEntityKey() != PlanningSessionContext.GetCurrentSessionKey().Value)
            {
                Thread.Sleep(2000);
                if (DateTime.Now - time > TimeSpan.FromMinutes(5)) //timing out in 5 minutes for now.
                {
                    LoadingTimer.Stop();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The order of the Add calls is the display order: territories, the three capacity sizes,
        /// service time, stops, orders. The capacity items read their precision from the current
        /// business unit here, during construction.
        /// </summary>
        private void InitializeItemViewModels()
        {
            _itemViewModels = new List<SummaryItemViewModel>();

            _numberOfTerritories = new SummaryItemViewModel()
            {
                Identifier = _numbTerritoriesIdentifier,
                Title = ProjectResources.TargetTypesNumberOfTerritoriesCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_numberOfTerritories);

            _totalCapacitySize1 = new SummaryItemViewModel()
            {
                Identifier = _totalCapacitySize1Identifier,
                Title = BusinessUnitAliasTool.StrategicSize1Alias,
                Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalCapacitySize1);

            _totalCapacitySize2 = new SummaryItemViewModel()
            {
                Identifier = _totalCapacitySize2Identifier,
                Title = BusinessUnitAliasTool.StrategicSize2Alias,
                Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalCapacitySize2);

            _totalCapacitySize3 = new SummaryItemViewModel()
            {
                Identifier = _totalCapacitySize3Identifier,
                Title = BusinessUnitAliasTool.StrategicSize3Alias,
                Precision = SingleRegionContext.Current.BusinessUnit.QuantityPrecision,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalCapacitySize3);

            _totalServiceTime = new SummaryItemViewModel()
            {
                Identifier = _totalServiceTimeIdentifier,
                Title = ProjectResources.TargetTypesServiceTimeCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalServiceTime);

            _numStops = new SummaryItemViewModel()
            {
                Identifier = _numStopsIdentifier,
                Title = ProjectResources.TargetTypesNumberOfStopsCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_numStops);

            _numOrders = new SummaryItemViewModel()
            {
                Identifier = _numOrdersIdentifier,
                Title = ProjectResources.TargetTypesNumberOfOrdersCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_numOrders);
            
            // Holds the same instances as _itemViewModels, so later Value changes show without
            // touching this collection.
            DisplayedItemViewModels = new ObservableCollectionEx<SummaryItemViewModel>();
            DisplayedItemViewModels.AddRange(_itemViewModels, false);
        }

        /// <summary>
        /// Runs on the worker thread when RetrieveFromServer is true; Calculate runs there
        /// otherwise.
        /// </summary>
        protected abstract CreateTerritoriesTargetValues Retrieve();

        protected abstract CreateTerritoriesTargetValues Calculate();

        private void bgRetriever_DoWork(object sender, DoWorkEventArgs args)
        {
            // The animation starts here rather than in RunBackgroudWorker, so it runs only while a
            // worker is actually working.
            LoadingTimer.Start();

            // A worker thread does not take on the UI thread's cultures, so the captured ones are
            // applied before any formatting work.
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            if ((bool)args.Argument)
            {
                using (new ApplicationWaitService())
                {
                    if (RetrieveFromServer)
                    {
                        args.Result = Retrieve();
                    }
                    else
                    {
                        args.Result = Calculate();
                    }
                }
            }
            else
            {
                if (RetrieveFromServer)
                {
                    args.Result = Retrieve();
                }
                else
                {
                    args.Result = Calculate();
                }
            }
            // Cancellation is checked only after the work is done, so a cancelled request still
            // runs Retrieve or Calculate to completion. Setting Cancel sends the completion
            // handler into its Cancelled branch, where the result is not read.
            if (((ApplicationBackgroundWorker)sender).CancellationPending)
            {
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Recalculation is complete
        /// </summary>
        private void bgRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Stops the dots first; on error or cancel the items keep their last dotted text,
            // since nothing here resets them.
            LoadingTimer.Stop();
            Thread.CurrentThread.CurrentCulture = _cultureInfo;
            Thread.CurrentThread.CurrentUICulture = _uiCultureInfo;

            if (args.Error != null)
            {
                _logger.LogError("Error retrieving entities", args.Error, false);
            }
            else if (args.Cancelled)
            {
                _logger.LogWarning("Worker thread for GetItems in view model cancelled.");
                var bg = sender as ApplicationBackgroundWorker;
                // Disposes only a worker that has been superseded; the current worker is kept for
                // reuse by RunBackgroudWorker.
                if (bg != null && _bgRetriever != bg)
                {
                    bg.DoWork -= bgRetriever_DoWork;
                    bg.RunWorkerCompleted -= bgRetriever_RunWorkerCompleted;
                    bg.Dispose();
                }
            }
            else
            {
                // A null or differently typed result fails this test and leaves the previous
                // values in place.
                if (args.Result is CreateTerritoriesTargetValues)
                {
                    CreateTerritoriesTargetValues = (args.Result as CreateTerritoriesTargetValues);
                }
            }
        }

        /// <summary>
        /// A value of "-", ". . . " or any text with a digit (an earlier result) becomes ". ";
        /// anything else gets ". " appended. Starting from "-", successive ticks give ". ", ". . ",
        /// ". . . ", then ". " again.
        /// </summary>
        private void Loading(object sender, ElapsedEventArgs e)
        {
            foreach (var itemViewModel in _itemViewModels)
            {
                var text = itemViewModel.Value.ToString();
                if (text == @"." + @" ." + @" ." + @" " || text == _resetValue || text.Any(char.IsDigit))
                {
                    itemViewModel.Value = _loadingValue;
                }
                else
                {
                    itemViewModel.Value = itemViewModel.Value + _loadingValue;
                }
            }
        }

        /// <summary>
        /// Copies the per-territory targets and the territory count into the items; it must run on
        /// the UI thread, which the setter arranges.
        /// </summary>
        private void UpdateItemViewModels()
        {
            _totalServiceTime.Value = CreateTerritoriesTargetValues.TotalServiceTimePerTerritory;
            _totalCapacitySize1.Value = CreateTerritoriesTargetValues.TotalCycleQuantitySize1PerTerritory;
            _totalCapacitySize2.Value = CreateTerritoriesTargetValues.TotalCycleQuantitySize2PerTerritory;
            _totalCapacitySize3.Value = CreateTerritoriesTargetValues.TotalCycleQuantitySize3PerTerritory;
            _numOrders.Value = CreateTerritoriesTargetValues.NumberOfOrdersPerTerritory;
            _numStops.Value = CreateTerritoriesTargetValues.NumberOfStopsPerTerritory;
            _numberOfTerritories.Value = CreateTerritoriesTargetValues.NumberOfTerritories;
        }

        /// <summary>
        /// Acts on whichever worker _bgRetriever currently references, so RunBackgroudWorker calls
        /// it before replacing that field.
        /// </summary>
        private void UnregisterBgRetrieverEvents()
        {
            _bgRetriever.DoWork -= bgRetriever_DoWork;
            _bgRetriever.RunWorkerCompleted -= bgRetriever_RunWorkerCompleted;
        }

        #endregion

    }
}
