/*
 * Shifts the start days of a set of recurring orders from a dialog with a settings tab and a
 * results tab. Populate loads the orders and default options, and the Ok command then runs two
 * phases in order on one background thread. Time-period orders are shifted one at a time through
 * the territory manipulation service, and day-of-week orders are sent together as one server job.
 * Job progress comes back through OnJobInfoUpdated, which fills the output rows and the progress
 * bar. The _isRunning and _isCancelling flags are shared by both phases, the job handler and the
 * two commands, and they decide which command is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
	public class ShiftDaysViewModel : BaseDialogViewModel
	{
		private readonly IUnityContainer _container;

		/// <summary>
		/// Tab indexes that SelectedTab is compared with to decide whether Ok or Cancel is visible.
		/// </summary>
		private const int _settingsTab = 0;
		private const int _resultsTab = 1;

		private readonly IEventAggregator _eventAggregator;
		private readonly IShiftDaysService _shiftDaysService;
		private readonly IEntityDataService<RecurringOrder> _recurringOrdersDataService;
		private readonly ITerritoryManipulationService _territoryManipulationService;
		private readonly RouteDataService _routeDataService;

		private int _selectedTab;

		private bool _dayShiftOverride;
		private int _dayShiftOverrideValue;
		private bool _assignNewServicePatternSet;
		private bool _assignManualLoadDistribution;
		private bool _directionForward;
		/// <summary>
		/// Kept in step by the SelectedRecurringOrders setter; it enables Ok and is the denominator
		/// when job progress is scaled.
		/// </summary>
		private int _selectedRecurringOrdersCount;
		private ObservableCollectionEx<RecurringOrder> _selectedRecurringOrders;

		/// <summary>
		/// Key of the running day-of-week job returned by ShiftDays, or null when no job was
		/// started; job updates with any other key are ignored.
		/// </summary>
		private long? _jobEntityKey;
		private bool _isCancelling;
		private bool _isRunning;
		/// <summary>
		/// Progress fraction reached when the time-period phase ends; job progress is added on top
		/// of it.
		/// </summary>
		private double _timePeriodRecurringOrdersProgress;
		/// <summary>
		/// Number of day-of-week orders sent in the job, used to scale job progress to their share
		/// of all orders.
		/// </summary>
		private int _dayOfWeekRecurringOrdersCount;

		public ShiftDaysViewModel(IUnityContainer container,
			ICustomLogger customLogger,
			IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
			IEventAggregator eventAggregator,
			IProgressBarViewModel progressBarViewModel,
			IShiftDaysService shiftDaysService,
			IEntityDataService<RecurringOrder> recurringOrdersDataService,
			ITerritoryManipulationService territoryManipulationService,
			RouteDataService routeDataService)
		{
			_container = container;

			_eventAggregator = eventAggregator;
			// Unsubscribed in OnDispose so the disposed dialog no longer receives job updates.
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ShiftDaysJobInfo>>().Subscribe(OnJobInfoUpdated);
			_shiftDaysService = shiftDaysService;

			_recurringOrdersDataService = recurringOrdersDataService;
			_territoryManipulationService = territoryManipulationService;
			_routeDataService = routeDataService;

			TitleInfo.Title = ShiftDaysView.ShiftDaysDialogTitle;
			SelectedTab = _settingsTab;

			DaysOfTheWeekViewModel = daysOfTheWeekViewModel;

			ShiftDaysOutputCollection = new ObservableCollectionEx<ShiftDaysOutput>();
			ProgressBarViewModel = progressBarViewModel;
			ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
			ProgressBarViewModel.IsPercent = true;
			// Progress runs from 0 to 1 and is shown as a percent, so every ProgressValue
			// assignment is a fraction.
			ProgressBarViewModel.ProgressMaximum = 1;
			ProgressBarViewModel.ProgressMinimum = 0;

			OkCommand = new DelegateCommandEx<object>(OkExecute, OkCanExecute, customLogger);
			CancelCommand = new DelegateCommandEx<object>(CancelExecute, CancelCanExecute, customLogger);
		}

		public int SelectedTab
		{
			get { return _selectedTab; }
			set
			{
				if (_selectedTab != value)
				{
					_selectedTab = value;
					OnPropertyChanged("SelectedTab");
					// OkVisibility and CancelVisibility are derived from the tab, so they must be
					// raised whenever the tab changes.
					OnPropertyChanged("OkVisibility");
					OnPropertyChanged("CancelVisibility");
				}
			}
		}

		public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }

		public bool DayShiftOverride
		{
			get { return _dayShiftOverride; }
			set
			{
				if (_dayShiftOverride != value)
				{
					_dayShiftOverride = value;
					OnPropertyChanged("DayShiftOverride");
					// The override affects whether time-period orders can be shifted, so the range
					// check is run again.
					ValidateDayShiftOverride();
				}
			}
		}

		public int DayShiftOverrideValue
		{
			get { return _dayShiftOverrideValue; }
			set
			{
				if (_dayShiftOverrideValue != value)
				{
					_dayShiftOverrideValue = value;
					OnPropertyChanged("DayShiftOverrideValue");
					ValidateDayShiftOverride();
				}
			}
		}

		public bool AssignNewServicePatternSet
		{
			get { return _assignNewServicePatternSet; }
			set
			{
				if (_assignNewServicePatternSet != value)
				{
					_assignNewServicePatternSet = value;
					OnPropertyChanged("AssignNewServicePatternSet");
				}
			}
		}

		public bool AssignManualLoadDistribution
		{
			get { return _assignManualLoadDistribution; }
			set
			{
				if (_assignManualLoadDistribution != value)
				{
					_assignManualLoadDistribution = value;
					OnPropertyChanged("AssignManualLoadDistribution");
				}
			}
		}

		public bool DirectionForward
		{
			get { return _directionForward; }
			set
			{
				if (_directionForward != value)
				{
					_directionForward = value;
					OnPropertyChanged("DirectionForward");
					// DirectionBackward is derived from this field, so both notifications are
					// raised, and the range check depends on direction.
					OnPropertyChanged("DirectionBackward");
					ValidateDayShiftOverride();
				}
			}
		}

		public bool DirectionBackward
		{
			get { return !DirectionForward; }
			set { DirectionForward = !value; }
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

		public ObservableCollectionEx<RecurringOrder> SelectedRecurringOrders
		{
			get { return _selectedRecurringOrders; }
			set
			{
				if (_selectedRecurringOrders != value)
				{
					_selectedRecurringOrders = value;
					OnPropertyChanged("SelectedRecurringOrders");

					// Refreshes the cached count that OkCanExecute and the progress formula read.
					SelectedRecurringOrdersCount = _selectedRecurringOrders.Count();
				}
			}
		}

		/// <summary>
		/// True when at least one selected order has a daily frequency pattern; false when there
		/// are no orders.
		/// </summary>
		public bool HasOrderWithDailyFrequencyPattern
		{
			get
			{
				if (SelectedRecurringOrders != null)
				{
					return SelectedRecurringOrders.Any(ro =>
						ro.CurrentServicePattern != null && ro.CurrentServicePattern.PatternType == ServicePatternType.DailyFrequency
						);
				}

				return false;
			}
		}

		public ObservableCollectionEx<ShiftDaysOutput> ShiftDaysOutputCollection { get; set; }

		public IProgressBarViewModel ProgressBarViewModel { get; set; }

		public bool OkVisibility { get { return _selectedTab == _settingsTab; } }
		public ICommand OkCommand { get; set; }

		public bool CancelVisibility { get { return _selectedTab == _resultsTab; } }
		public ICommand CancelCommand { get; set; }

		public void Populate(IEnumerable<RecurringOrder> recurringOrders)
		{
			SelectedRecurringOrders = new ObservableCollectionEx<RecurringOrder>(recurringOrders);

			// Orders with a daily frequency pattern preselect weekdays as the valid days;
			// otherwise no day is preselected.
			if (HasOrderWithDailyFrequencyPattern)
			{
				DaysOfTheWeekViewModel.DaysOfWeek = DayOfWeekFlags.WeekDays;
			}
			else
			{
				DaysOfTheWeekViewModel.DaysOfWeek = DayOfWeekFlags.None;
			}

			// These setters run ValidateDayShiftOverride, which loops over
			// SelectedRecurringOrders, so the orders are assigned first. The defaults are a
			// forward shift of one day.
			DayShiftOverride = true;
			DayShiftOverrideValue = 1;
			DirectionForward = true;
		}

		protected override void OnDispose()
		{
			base.OnDispose();

			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ShiftDaysJobInfo>>().Unsubscribe(OnJobInfoUpdated);
		}

		/// <summary>
		/// Adds a pair of rows for one order: the first shows its current state (identifier,
		/// territory, set, shift amount, delivery days), and the second shows the outcome
		/// (description, new set, resulting days, error). Daily frequency orders always show
		/// WeekDays in both rows.
		/// </summary>
		private void AddShiftDaysOutputItem(RecurringOrder recurringOrder, int shift, string set, DayOfWeekFlags dayOfWeekFlags, string errorMessage)
		{
			ShiftDaysOutputCollection.Add(new ShiftDaysOutput
			{
				OrderEntityKey = recurringOrder.EntityKey,
				Location = recurringOrder.PrimaryTask.Location.Identifier,
				Territory = recurringOrder.TerritoryIdentifiers.ToString(),
				Set = recurringOrder.ServicePatternSet != null ? recurringOrder.ServicePatternSet.Identifier : null,
				Shift = shift.ToString(),
				DayOfWeekFlags = GetDayOfWeekFlagsByServicePatternType(recurringOrder.CurrentServicePattern.PatternType, recurringOrder.DeliveryDays)
			});

			ShiftDaysOutputCollection.Add(new ShiftDaysOutput
			{
				OrderEntityKey = recurringOrder.EntityKey,
				Location = recurringOrder.PrimaryTask.Location.Description,
				Set = set,
				DayOfWeekFlags = GetDayOfWeekFlagsByServicePatternType(recurringOrder.CurrentServicePattern.PatternType, dayOfWeekFlags),
				Error = errorMessage
			});
		}

		private DayOfWeekFlags GetDayOfWeekFlagsByServicePatternType(ServicePatternType type, DayOfWeekFlags flags)
		{
			// For example, a DailyFrequency order whose flags are Monday only is shown as
			// WeekDays, and any other type keeps its flags unchanged.
			return type == ServicePatternType.DailyFrequency ? DayOfWeekFlags.WeekDays : flags;
		}

		/// <summary>
		/// Handles job updates from the event aggregator. Updates are ignored unless one entry
		/// matches the current job key.
		/// </summary>
		private void OnJobInfoUpdated(List<ShiftDaysJobInfo> jobInfoList)
		{
			ShiftDaysJobInfo jobInfo = null;
			if (_jobEntityKey.HasValue)
			{
				jobInfo = jobInfoList.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
			}

			if (jobInfo == null)
			{
				return;
			}

			foreach (var resultItem in jobInfo.Result.Items)
			{
				// Updates can repeat the same results, so an order that already has rows is
				// skipped to avoid duplicates.
				var shiftDaysOutputItemExists = ShiftDaysOutputCollection.Any(x => x.OrderEntityKey == resultItem.OrderEntityKey);
				if (!shiftDaysOutputItemExists)
				{
					var recurringOrder = SelectedRecurringOrders.FirstOrDefault(x => x.EntityKey == resultItem.OrderEntityKey);
					if (recurringOrder != null)
					{
						var errorMessage = String.Empty;
						DayOfWeekFlags resultDayOfWeekFlags;

						// On success the resulting days are parsed from the result string, and a
						// failed parse leaves None. On error the order's own delivery days are
						// kept and the error code is turned into a localized message.
						if (resultItem.ErrorCode == null)
						{
							DayOfWeekFlags.TryParse(resultItem.DayOfWeekFlags, out resultDayOfWeekFlags);
						}
						else
						{
							resultDayOfWeekFlags = recurringOrder.DeliveryDays;
							ErrorCode parsedErrorCode;
							ErrorCode.TryParse(resultItem.ErrorCode.ErrorCode_Status, out parsedErrorCode);
							errorMessage = parsedErrorCode.ToLocalizedString();
						}

						AddShiftDaysOutputItem(recurringOrder, DayShiftOverrideValue, resultItem.Set, resultDayOfWeekFlags, errorMessage);
					}
				}
			}

			if (jobInfo.State == JobState.Created || jobInfo.State == JobState.Running)
			{
				// Scales job completion by the day-of-week share of the orders. For example, with
				// 4 selected orders, 1 time-period order done (base 0.25) and 3 in the job, a
				// completion of 0.5 gives 0.25 + 0.5 * 3 / 4 = 0.625.
				var progress = jobInfo.PercentComplete * _dayOfWeekRecurringOrdersCount / SelectedRecurringOrdersCount;
				ProgressBarViewModel.ProgressValue = _timePeriodRecurringOrdersProgress + progress;
				return;
			}

			// Any state other than Created or Running counts as finished, so the complete event is
			// published before the flags are cleared.
			_eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(jobInfo.EntityKey);
			if (jobInfo.State == JobState.Aborting)
			{
				_isCancelling = true;
				_isRunning = false;
			}
			else if (jobInfo.State == JobState.Completed)
			{
				ProgressBarViewModel.ProgressValue = 1;
				_isCancelling = false;
				_isRunning = false;
			}
			else if (jobInfo.State == JobState.Error)
			{
				_isCancelling = false;
				_isRunning = false;
			}

			// The flags changed outside a command, so WPF is asked to re-query CanExecute and
			// enable or disable Ok and Cancel.
			CommandManager.InvalidateRequerySuggested();

			// Reloads every selected order and broadcasts it so other views show the shifted data.
			var updatedRecurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(SelectedRecurringOrders.Select(ro => ro.EntityKey).ToList());
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Publish(updatedRecurringOrders);
		}

		private void ProcessDayOfWeekRecurringOrders(List<RecurringOrder> recurringOrders)
		{
			// Only orders with a DayOfWeekServicePattern go into the job. With none, or after a
			// cancel, the run ends here because no job update will ever arrive to clear the flags.
			var dayOfWeekRecurringOrders = recurringOrders.Where(r => r.CurrentServicePattern as DayOfWeekServicePattern != null).ToList();
			if (!dayOfWeekRecurringOrders.Any() || _isCancelling)
			{
				ResetRunningState();
				return;
			}

			ShiftDaysJobParameters jobParameters = new ShiftDaysJobParameters
			{
				Options = new DayShiftOptions
				{
					AssignManualLoadDistribution = AssignManualLoadDistribution,
					AssignNewServicePatternSet = AssignNewServicePatternSet,
					ShiftBackwards = DirectionBackward,
					ShiftByOverride = DayShiftOverride ? (int?)DayShiftOverrideValue : null,
					ValidDays = DaysOfTheWeekViewModel.DaysOfWeek,
				},
				RecurringOrders = dayOfWeekRecurringOrders.Select(x => new DomainInstance
				{
					EntityKey = x.EntityKey,
					Version = x.Version
				}).ToArray(),
			};			

			_dayOfWeekRecurringOrdersCount = jobParameters.RecurringOrders.Length;
			// A null key means no job was started, so the running state is reset directly.
			_jobEntityKey = _shiftDaysService.ShiftDays(jobParameters);

			if (_jobEntityKey != null)
			{
				_eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);
			}
			else
			{
				ResetRunningState();
			}
		}

		private void ResetRunningState()
		{
			// This is called from the background thread, so flag changes and the CanExecute
			// re-query are marshalled to the UI thread.
			ThreadHelper.RunOnUIAndWait(() => {
				_isCancelling = false;
				_isRunning = false;
				CommandManager.InvalidateRequerySuggested();
			});
		}

		private void ProcessTimePeriodRecurringOrders(List<RecurringOrder> recurringOrders)
		{
			var timePeriodRecurringOrders = recurringOrders.Where(r => r.CurrentServicePattern as TimePeriodServicePattern != null).ToList();
			// Without the override there is no amount to shift by, so time-period orders get no
			// processing and no output rows.
			if (!timePeriodRecurringOrders.Any() || !DayShiftOverride)
			{
				return;
			}

			var timePeriodRecurringOrderShifted = 0;

			foreach (var timePeriodRecurringOrder in timePeriodRecurringOrders)
			{
				// CancelExecute sets this flag, which stops the loop between orders; an order
				// already being shifted finishes first.
				if (_isCancelling)
				{
					break;
				}

				if (!UserPermissions.HasSaveOnDemand)
				{
					timePeriodRecurringOrder.Routes = _routeDataService.RetrieveEntitiesByKeys(timePeriodRecurringOrder.RouteEntityKeys.ToList());
				}

				var shiftDays = DayShiftOverride ? DayShiftOverrideValue : 0;
				// For example, start day 5 with a shift of 3 gives 8 forward or 2 backward.
				var newShiftDays = (DirectionForward ? timePeriodRecurringOrder.StartDayIndex.Value + shiftDays : timePeriodRecurringOrder.StartDayIndex.Value - shiftDays);

				int maxValidDaysToShift = GetMaxValidDaysToShift(timePeriodRecurringOrder.CurrentServicePattern as TimePeriodServicePattern);
				// Valid start days are 1 through the maximum. Out-of-range orders get an error row
				// with shift 0 and are not sent to the service.
				if (newShiftDays < 1 || newShiftDays > maxValidDaysToShift)
				{
					ThreadHelper.RunOnUIAndWait(() => {
						AddShiftDaysOutputItem(timePeriodRecurringOrder, 0, String.Empty, timePeriodRecurringOrder.DeliveryDays, DirectionForward ? ShiftDaysView.DayShiftOverrideOutputMaxErrorCaption : ShiftDaysView.DayShiftOverrideOutputMinErrorCaption);
						// Progress is counted against all orders, so this phase fills only its
						// share of the bar.
						ProgressBarViewModel.ProgressValue = ++timePeriodRecurringOrderShifted / (double) recurringOrders.Count;

						// Delay the current thread to allow events to have time to take place
						System.Threading.Thread.Sleep(400);
					});

					continue;
				}

				RecurringOrderManipulationResult result = _territoryManipulationService.ShiftDailyFrequencyRecurringOrderStartDay(timePeriodRecurringOrder, newShiftDays);
				// A null result gets the unexpected-error caption; otherwise all error reasons are
				// joined, which is empty when there are none.
				var errorMessage = result != null ? String.Join(",", result.Errors.Select(e => e.LocalizedReason)) : ShiftDaysView.ShiftDaysOutputUnexpectedErrorCaption;

				ThreadHelper.RunOnUIAndWait(() => {
					AddShiftDaysOutputItem(timePeriodRecurringOrder, DayShiftOverrideValue, String.Empty, timePeriodRecurringOrder.DeliveryDays, errorMessage);
					ProgressBarViewModel.ProgressValue = ++timePeriodRecurringOrderShifted / (double) recurringOrders.Count;

					// Delay the current thread to allow events to have time to take place
					System.Threading.Thread.Sleep(400);
				});
			}

			ThreadHelper.RunOnUIAndWait(() => {
				List<RecurringOrder> updatedRecurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(timePeriodRecurringOrders.Select(ro => ro.EntityKey).ToList());
				_eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Publish(updatedRecurringOrders);
			});

			// Saved as the base that OnJobInfoUpdated adds job progress to.
			_timePeriodRecurringOrdersProgress = ProgressBarViewModel.ProgressValue;
		}

		private bool OkCanExecute(object obj)
		{
			return !_isRunning && SelectedRecurringOrdersCount > 0;
		}

		private void OkExecute(object obj)
		{
			try
			{
				// Clears the rows of any earlier run before a new run starts.
				ShiftDaysOutputCollection.Clear();
				List<RecurringOrder> recurringOrders = SelectedRecurringOrders.ToList();

				if (!UserPermissions.HasSaveOnDemand)
				{
					recurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(recurringOrders.Select(ro => ro.EntityKey).ToList());
				}

				ProgressBarViewModel.ProgressValue = 0;
				_isCancelling = false;
				// Set before the background work starts so Ok is disabled and Cancel is enabled at
				// once.
				_isRunning = true;

				// Both phases run in sequence on one background thread, so the day-of-week job is
				// submitted only after every time-period order has been handled.
				ThreadHelper.RunInBackground(() => {
					ProcessTimePeriodRecurringOrders(recurringOrders);
					ProcessDayOfWeekRecurringOrders(recurringOrders);
				}, false);

				// Switching to the results tab hides Ok and shows Cancel.
				SelectedTab = _resultsTab;
			}
			catch (Exception)
			{
				// If setup fails, the flags are cleared so the dialog stays usable.
				_jobEntityKey = null;
				_isCancelling = false;
				_isRunning = false;
			}
		}

		private bool CancelCanExecute(object obj)
		{
			return !_isCancelling && _isRunning;
		}

		private void CancelExecute(object obj)
		{
			// A command can be invoked without a CanExecute check, so the guard is repeated here.
			if (!CancelCanExecute(obj))
			{
				return;
			}

			_shiftDaysService.CancelJob(_jobEntityKey);
			// Besides blocking a second cancel, this flag stops the time-period loop and prevents
			// the job from being submitted.
			_isCancelling = true;
		}

		private void ValidateDayShiftOverride()
		{
			// The message is cleared first; the first out-of-range time-period order sets the min
			// or max caption and stops the loop.
			ValidationErrorString = string.Empty;

			if (!this.DayShiftOverride)
			{
				return;
			}

			foreach (var recurringOrder in SelectedRecurringOrders)
			{
				var timePeriodServicePattern = recurringOrder.CurrentServicePattern as TimePeriodServicePattern;
				if (timePeriodServicePattern != null)
				{
					int maxValidDaysToShift = GetMaxValidDaysToShift(timePeriodServicePattern);

					// An order without a start day is treated as day 0 here.
					int newBeginDay = DirectionForward ? recurringOrder.StartDayIndex.GetValueOrDefault() + DayShiftOverrideValue : recurringOrder.StartDayIndex.GetValueOrDefault() - DayShiftOverrideValue;
					if (newBeginDay < 1 || newBeginDay > maxValidDaysToShift)
					{
						ValidationErrorString = DirectionForward ? ShiftDaysView.DayShiftOverrideMaxErrorCaption : ShiftDaysView.DayShiftOverrideMinErrorCaption;
						return;
					}
				}
			}
		}

		private int GetMaxValidDaysToShift(TimePeriodServicePattern timePeriodServicePattern)
		{
			// The limit is the planning cycle length in days, capped by the pattern length. For
			// example, 2 cycle weeks give 14, and a 10-unit pattern lowers that to 10; with no
			// cycle weeks it is 7.
			return Math.Min(PlanningSessionContext.Current.Session.CycleWeeks.GetValueOrDefault(1) * 7, timePeriodServicePattern.NumberOfTimeUnitsInPattern);
		}

		/// <summary>
		/// One row of the results grid; each processed order produces two rows through
		/// AddShiftDaysOutputItem.
		/// </summary>
		public class ShiftDaysOutput
		{
			public ShiftDaysOutput()
			{
				OrderEntityKey = 0;
				DayOfWeekFlags = DayOfWeekFlags.None;
			}

			public long OrderEntityKey { get; set; }

			public string Location { get; set; }

			public string Territory { get; set; }

			public string Shift { get; set; }

			public string Set { get; set; }

			public DayOfWeekFlags DayOfWeekFlags { get; set; }

			public string Error { get; set; }
		}
	}
}
