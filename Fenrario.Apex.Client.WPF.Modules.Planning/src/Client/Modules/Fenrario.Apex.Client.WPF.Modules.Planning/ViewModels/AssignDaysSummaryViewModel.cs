/*
 * Shows nine summary tiles for a routing job, each a SummaryItemViewModel with a title and a
 * value. While the job is running, the tiles show animated dots. StartTimer starts a 500 ms timer
 * whose Loading handler advances the dots on every tile. UpdateItemViewModels stops that timer and
 * writes the result figures once a result reports at least one route. SetTotalProcessingTime fills
 * the processing-time tile separately from the job's start and finish times. Reset stops the timer
 * and puts every tile back to "-". The private list, the named fields and DisplayedItemViewModels
 * all refer to the same item instances.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class AssignDaysSummaryViewModel : BaseViewModel
    {
        #region Fields

        protected readonly ICustomLogger _logger;
        protected readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Holds every tile in display order. The named fields below point at the same objects, so
        /// setting a field's Value changes the entry here and in DisplayedItemViewModels.
        /// </summary>
        private List<SummaryItemViewModel> _itemViewModels;
        /// <summary>
        /// These fixed keys are copied into each tile's Identifier, one key per tile.
        /// </summary>
        private readonly string _numOrdersRoutedIdentifier = "scoreboard_num_orders_routed";
        private readonly string _numRoutesCreatedIdentifier = "scoreboard_num_routes_created";
        private readonly string _shortestRunTimeIdentifier = "scoreboard_shortest_run_time";
        private readonly string _longestRunTimeIdentifier = "scoreboard_longest_run_time";
        private readonly string _totalCostIdentifier = "scoreboard_total_cost";
        private readonly string _totalDistanceIdentifier = "scoreboard_total_distance";
        private readonly string _totalRunTimeIdentifier = "scoreboard_total_run_time";
        private readonly string _totalProcessingTimeIdentifier = "scoreboard_total_processing_time";
        private readonly string _numMissedServiceWindowsIdentifier = "scoreboard_num_missed_service_windows";

        private SummaryItemViewModel _numOrdersRouted;
        private SummaryItemViewModel _numRoutesCreated;
        private SummaryItemViewModel _shortestRunTime;
        private SummaryItemViewModel _longestRunTime;
        private SummaryItemViewModel _totalCost;
        private SummaryItemViewModel _totalDistance;
        private SummaryItemViewModel _totalRunTime;
        private SummaryItemViewModel _totalProcessingTime;
        private SummaryItemViewModel _numMissedServiceWindows;
        /// <summary>
        /// Ticks every 500 ms once started. System.Timers.Timer repeats by default and raises
        /// Elapsed on a thread-pool thread, so Loading runs apart from the caller's thread.
        /// </summary>
        private readonly Timer _loadingTimer;
        /// <summary>
        /// Placeholder for a tile with no known value. Loading also treats it as the point where
        /// the dot cycle starts.
        /// </summary>
        private readonly string _resetValue = "-";
        /// <summary>
        /// One step of the dot animation. Loading appends it until a value reaches three steps,
        /// then starts over.
        /// </summary>
        private readonly string _loadingValue = ". ";

        #endregion Fields

        #region Constructor

        public AssignDaysSummaryViewModel(IEventAggregator eventAggregator, ICustomLogger logger)
        {
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _eventAggregator = eventAggregator;

            // The tiles are built first so DisplayedItemViewModels is filled by the end of
            // construction. The timer is created and wired here but not started until StartTimer.
            InitializeItemViewModels();

            _loadingTimer = new Timer(500);
            _loadingTimer.Elapsed += Loading;
        }

        #endregion Constructor

        #region Properties

        public ObservableCollectionEx<SummaryItemViewModel> DisplayedItemViewModels { get; private set; }

        #endregion Properties

        #region  Public methods

        public void UpdateItemViewModels(StrategicRoutingJobInfo strategicRoutingJobInfo)
        {
            // Results are applied only when at least one route was created. A null result or zero
            // routes leaves the timer running, so the tiles keep animating. The processing-time
            // tile is not touched here.
            if (strategicRoutingJobInfo.Result != null && strategicRoutingJobInfo.Result.NumberOfRoutesCreated > 0)
            {
                // Stopping the timer first matters. A later tick would find digits in the new
                // values and replace them with ". ".
                if (_loadingTimer.Enabled)
                {
                    _loadingTimer.Stop();
                }

                _numOrdersRouted.Value = strategicRoutingJobInfo.Result.NumberOfOrdersRouted;
                _numRoutesCreated.Value = strategicRoutingJobInfo.Result.NumberOfRoutesCreated;
                _shortestRunTime.Value = strategicRoutingJobInfo.Result.ShortestRunTime;
                _longestRunTime.Value = strategicRoutingJobInfo.Result.LongestRunTime;
                _totalCost.Value = strategicRoutingJobInfo.Result.TotalCost;
                _totalDistance.Value = strategicRoutingJobInfo.Result.TotalDistance;
                _totalRunTime.Value = strategicRoutingJobInfo.Result.TotalRunTime;
                _numMissedServiceWindows.Value = strategicRoutingJobInfo.Result.TotalNumberOfMissedTimeWindows;
            }
        }

        public void SetTotalProcessingTime(StrategicRoutingJobInfo strategicRoutingJobInfo)
        {
            if (strategicRoutingJobInfo.StartTime.HasValue && strategicRoutingJobInfo.FinishTime.HasValue)
            {
                // Both ends are checked first, so .Value on the nullable TimeSpan difference is
                // safe to read. The "g" format prints 1 hour, 2 minutes and 3.5 seconds as
                // 1:02:03.5.
                _totalProcessingTime.Value = (strategicRoutingJobInfo.FinishTime - strategicRoutingJobInfo.StartTime).Value.ToString("g");
            }
            else
            {
                _totalProcessingTime.Value = _resetValue;
            }
        }

        /// <summary>
        /// Puts every tile back to "-", including total processing time. The timer is stopped first
        /// so later ticks do not turn the tiles back into dots.
        /// </summary>
        public void Reset()
        {
            if (_loadingTimer.Enabled)
            {
                _loadingTimer.Stop();
            }
            foreach (var item in _itemViewModels)
            {
                item.Value = _resetValue;
            }
        }

        /// <summary>
        /// Starts the dot animation. The first change appears after 500 ms, and the animation runs
        /// until UpdateItemViewModels receives routes or Reset is called.
        /// </summary>
        public void StartTimer()
        {
            _loadingTimer.Start();
        }

        #endregion  Public methods

        #region Protected methods

        /// <summary>
        /// Detaches the handler before disposing the timer, so no further tick calls Loading.
        /// </summary>
        protected override void OnDispose()
        {
            _loadingTimer.Elapsed -= Loading;
            _loadingTimer.Dispose();
            base.OnDispose();
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// The order of the Add calls sets the display order, which differs from the field order:
        /// orders, routes, cost, distance, total run time, shortest, longest, missed windows, then
        /// processing time. Every tile starts at "-".
        /// </summary>
        private void InitializeItemViewModels()
        {
            _itemViewModels = new List<SummaryItemViewModel>();

            _numOrdersRouted = new SummaryItemViewModel()
            {
                Identifier = _numOrdersRoutedIdentifier,
                Title = AssignDaysSummaryView.NumOrdersRoutedCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_numOrdersRouted);

            _numRoutesCreated = new SummaryItemViewModel()
            {
                Identifier = _numRoutesCreatedIdentifier,
                Title = AssignDaysSummaryView.NumRoutesCreatedCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_numRoutesCreated);

            _totalCost = new SummaryItemViewModel()
            {
                Identifier = _totalCostIdentifier,
                Title = AssignDaysSummaryView.TotalCostCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalCost);

            _totalDistance = new SummaryItemViewModel()
            {
                Identifier = _totalDistanceIdentifier,
                Title = AssignDaysSummaryView.TotalDistanceCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalDistance);

            _totalRunTime = new SummaryItemViewModel()
            {
                Identifier = _totalRunTimeIdentifier,
                Title = AssignDaysSummaryView.TotalRunTimeCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalRunTime);

            _shortestRunTime = new SummaryItemViewModel()
            {
                Identifier = _shortestRunTimeIdentifier,
                Title = AssignDaysSummaryView.ShortestRunTimeCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_shortestRunTime);

            _longestRunTime = new SummaryItemViewModel()
            {
                Identifier = _longestRunTimeIdentifier,
                Title = AssignDaysSummaryView.LongestRunTimeCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_longestRunTime);

            _numMissedServiceWindows = new SummaryItemViewModel()
            {
                Identifier = _numMissedServiceWindowsIdentifier,
                Title = AssignDaysSummaryView.NumMissedServiceWindowsCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_numMissedServiceWindows);

            _totalProcessingTime = new SummaryItemViewModel()
            {
                Identifier = _totalProcessingTimeIdentifier,
                Title = AssignDaysSummaryView.TotalProcessingTimeCaption,
                Value = _resetValue
            };
            _itemViewModels.Add(_totalProcessingTime);

            DisplayedItemViewModels = new ObservableCollectionEx<SummaryItemViewModel>();
            DisplayedItemViewModels.AddRange(_itemViewModels);
        }

        /// <summary>
        /// Advances each tile one step per tick. "-" or any text containing a digit becomes ". ",
        /// which grows to ". . " and then ". . . ", and the next tick resets it to ". ". For
        /// example, a loaded cost of 1250 becomes ". " if the timer is restarted over old results.
        /// </summary>
        private void Loading(object sender, ElapsedEventArgs e)
        {
            foreach (var item in _itemViewModels)
            {
                var value = item.Value.ToString();
                if (value == ". . . " || value == _resetValue || value.Any(char.IsDigit))
                {
                    item.Value = _loadingValue;
                }
                else
                {
                    item.Value += _loadingValue;
                }
            }
        }

        #endregion Private methods
    }
}
