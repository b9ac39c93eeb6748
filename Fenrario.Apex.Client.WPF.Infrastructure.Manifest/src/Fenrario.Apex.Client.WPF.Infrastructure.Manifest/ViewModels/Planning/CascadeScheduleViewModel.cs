/*
 * Starts a server-side update-daily-routes job from the current strategic session into a chosen
 * rolling session, shows its progress, and then lets the user switch to that rolling session.
 * Populate reads the current session from the planning context and restores saved choices.
 * ExecuteStart runs StartCascade off the UI thread, stores the returned job key and saves
 * preferences. OnJobUpdated matches incoming job events against that key to move the progress bar
 * and end the run. The _isRunning and _isComplete flags are shared by these methods and decide
 * which buttons are enabled or shown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Task = System.Threading.Tasks.Task;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
	public class CascadeScheduleViewModel : BaseDialogViewModel
	{
		#region Fields

		readonly IUpdateDailyRoutesService _updateDailyRoutesService;
		readonly IUserMessageService _userMessageService;
		readonly IEventAggregator _eventAggregator;
		readonly IRoutingSessionContextService _routingSessionContextService;
		readonly IUnityContainer _container;
		readonly IApplicationStatusService _applicationStatusService;
		private readonly IEntityDataService<RollingRoutingSession> _rollingSessionDataService;
		private StrategicRoutingSession _currentSession;
		private RollingRoutingSession _selectedSession;
		private string _currentSessionDescription;
		private readonly ICustomLogger _logger;
		/// <summary>
		/// Set when Start begins. It is cleared when the job fails to start or when the tracked job
		/// reaches a terminal state. While it is set, Start and Switch Session are blocked.
		/// </summary>
		private bool _isRunning;
		/// <summary>
		/// True only after the tracked job reports Completed, and reset at every Start, so Switch
		/// Session is offered only for a job that finished successfully.
		/// </summary>
		private bool _isComplete;
		/// <summary>
		/// Key of the job whose progress is shown. While it is null, OnJobUpdated ignores every
		/// update.
		/// </summary>
		private long? _currentJobKey;

		#endregion // Fields

		#region Constructors

		public CascadeScheduleViewModel(
			IEntityDataService<RollingRoutingSession> rollingSessionDataService,
			IUpdateDailyRoutesService updateDailyRoutesService,
			IProgressBarViewModel progressBarViewModel,
			IUserMessageService userMessageService,
			IEventAggregator eventAggregator,
			IRoutingSessionContextService routingSessionContextService,
			IUnityContainer container,
			ICustomLogger logger,
			IApplicationStatusService applicationStatusService)
			: base()
		{
			_updateDailyRoutesService = updateDailyRoutesService;
			_userMessageService = userMessageService;
			_eventAggregator = eventAggregator;
			_routingSessionContextService = routingSessionContextService;
			_container = container;
			_logger = logger;
			_applicationStatusService = applicationStatusService;

			// Subscribe to job updates
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateDailyRoutesJobInfo>>()
				.Subscribe(OnJobUpdated);

			_rollingSessionDataService = rollingSessionDataService;

			// Set default values
			UpdateExistingDailyOrders = false; // Will be loaded from preferences in Populate()
			IncludeUnassignedAndUnroutedOrders = false;
			// UseLocationFilter is neither restored by Populate nor saved by ExecuteStart, so each
			// new instance starts with it false.
			UseLocationFilter = false;

			// Initialize commands
			InitializeCommands();

			// Initialize progress bar
			ProgressBarViewModel = progressBarViewModel;
			// The bar works on a 0..1 range shown as a percent, and OnJobUpdated scales job
			// percentages into this range.
			ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
			ProgressBarViewModel.IsProgressBarIndeterminate = false;
			ProgressBarViewModel.IsPercent = true;
			ProgressBarViewModel.ProgressMinimum = 0;
			ProgressBarViewModel.ProgressMaximum = 1;
			ProgressBarViewModel.ProgressValue = 0;

			// Set title
			this.TitleInfo.Title = Views.Planning.Resources.CascadeScheduleView.CascadeSchedule_Title;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Set by the hosting view. Cancel and a successful Switch Session call it, and if it is
		/// unset they close nothing.
		/// </summary>
		public Action CloseAction { get; set; }

		public DelegateCommandEx StartCommand { get; private set; }

		public DelegateCommandEx SwitchSessionCommand { get; private set; }

		public DelegateCommandEx CancelCommand { get; private set; }

		/// <summary>
		/// The setter also raises HasDestinationSessions and IsStartEnabled because both are
		/// derived from it. InvalidateRequerySuggested makes WPF re-query CanStart and
		/// CanSwitchSession.
		/// </summary>
		public RollingRoutingSession SelectedSession
		{
			get { return _selectedSession; }
			set
			{
				if (_selectedSession == value)
					return;

				_selectedSession = value;
				OnPropertyChanged("SelectedSession", false, false);
				OnPropertyChanged("HasDestinationSessions", false, false);
				OnPropertyChanged("IsStartEnabled", false, false);
				CommandManager.InvalidateRequerySuggested();
			}
		}

		public string CurrentSessionDescription
		{
			get { return _currentSessionDescription; }
			set
			{
				if (_currentSessionDescription == value)
					return;

				_currentSessionDescription = value;
				OnPropertyChanged("CurrentSessionDescription", false, false);
			}
		}

		/// <summary>
		/// These auto-properties raise no change notification, so Populate raises them by hand
		/// after restoring saved values.
		/// </summary>
		public bool UpdateExistingDailyOrders { get; set; }

		public bool IncludeUnassignedAndUnroutedOrders { get; set; }

		public bool UseLocationFilter { get; set; }

		public IProgressBarViewModel ProgressBarViewModel { get; }

		public bool HasDestinationSessions => SelectedSession != null;

		/// <summary>
		/// Uses the same conditions as CanStart, so a bound enabled state agrees with the command.
		/// </summary>
		public bool IsStartEnabled => !_isRunning && _currentSession != null && HasDestinationSessions;

		public bool ShowStart => !_isComplete;

		public bool ShowSwitchSession => !_isRunning && _isComplete;

		#endregion // Properties

		#region Methods

		/// <summary>
		/// CancelCommand has no can-execute check, so it stays available while a job runs.
		/// </summary>
		private void InitializeCommands()
		{
			StartCommand = new DelegateCommandEx(ExecuteStart, CanStart, _logger, false);
			SwitchSessionCommand = new DelegateCommandEx(ExecuteSwitchSession, CanSwitchSession, _logger, false);
			CancelCommand = new DelegateCommandEx(ExecuteCancel, _logger, false);
		}

		/// <summary>
		/// Must be called before use: until then _currentSession is null, and both Start and
		/// IsStartEnabled stay false.
		/// </summary>
		public void Populate()
		{
			// Get current session from context
			_currentSession = PlanningSessionContext.Current?.Session as StrategicRoutingSession;

			// Set current session description
			CurrentSessionDescription = _currentSession != null 
				? _currentSession.Description 
				: string.Empty;

			// Reset commands to ensure they're in a clean state
			CommandManager.InvalidateRequerySuggested();

			// Load user preferences
			var cascadePrefs = _container.Resolve<ServerPersistableDataService>().RetrieveUserPersistableData<CascadeScheduleUserPreference>("Default");

			// Restore last selected session if available
			if (_currentSession != null
				&& cascadePrefs.LastSelectedSessionKeys != null
				&& cascadePrefs.LastSelectedSessionKeys.TryGetValue(_currentSession.EntityKey, out var lastKey)
				&& lastKey.HasValue)
			{
				// Preferences map each strategic session key to the last rolling session key used
				// with it. For example, with a saved map {12: 40}, opening from session 12 reloads
				// session 40 and selects whatever the lookup returns.
				var session = _rollingSessionDataService.RetrieveEntityByKey(lastKey.Value);
				SelectedSession = session;
			}

			// Restore checkbox states
			UpdateExistingDailyOrders = cascadePrefs.UpdateExistingDailyOrdersByUser;
			// Assigning these properties notifies nothing, so the three OnPropertyChanged calls
			// below push the restored state to the view.
			IncludeUnassignedAndUnroutedOrders = cascadePrefs.IncludeUnassignedAndUnroutedOrdersByUser;
			OnPropertyChanged("UpdateExistingDailyOrders", false, false);
			OnPropertyChanged("IncludeUnassignedAndUnroutedOrders", false, false);
			OnPropertyChanged("IsStartEnabled", false, false);
		}

		/// <summary>
		/// Runs on a thread-pool thread from ExecuteStart, so it touches no UI. It reports its
		/// outcome through StartCascadeResult instead, and every failure path returns Started false
		/// with a message rather than throwing.
		/// </summary>
		private StartCascadeResult StartCascade()
		{
			string caption = Views.Planning.Resources.CascadeScheduleView.CascadeSchedule_Title;
			if (_currentSession == null || SelectedSession == null)
			{
				string errorMessage = _currentSession == null
					? Views.Planning.Resources.CascadeScheduleView.NoSession_Error
					: Views.Planning.Resources.CascadeScheduleView.SelectDestinationSession_Error;
				return new StartCascadeResult { Started = false, JobKey = null, ErrorMessage = errorMessage, Caption = caption };
			}

			// Picking the source session itself as the destination is rejected with the same
			// message as having no destination.
			if (SelectedSession.EntityKey == _currentSession.EntityKey)
			{
				return new StartCascadeResult { Started = false, JobKey = null, ErrorMessage = Views.Planning.Resources.CascadeScheduleView.SelectDestinationSession_Error, Caption = caption };
			}

			// New daily orders are always added. The three check boxes only control updating
			// existing orders, including unassigned or unrouted ones, and the location filter.
			var jobParameters = new UpdateDailyRoutesJobParameters
			{
				SourceSessionEntityKey = _currentSession.EntityKey,
				DestinationSessionEntityKey = SelectedSession.EntityKey,
				AddNewDailyOrders = true,
				UpdateExistingDailyOrders = UpdateExistingDailyOrders,
				IncludeUnassignedAndUnroutedOrders = IncludeUnassignedAndUnroutedOrders,
				UseLocationIdentifierForDailyOrders = UseLocationFilter
			};

			try
			{
				var jobKey = _updateDailyRoutesService.UpdateDailyRoutes(jobParameters);
				// A null key from the service is treated as a failed start, not as a started job.
				if (jobKey != null)
				{
					return new StartCascadeResult { Started = true, JobKey = jobKey, ErrorMessage = null, Caption = caption };
				}

				return new StartCascadeResult { Started = false, JobKey = null, ErrorMessage = Views.Planning.Resources.CascadeScheduleView.CascadeJob_Error, Caption = caption };
			}
			catch (FaultException<TransferErrorCode> ex)
			{
				// Both catch blocks log and return the same generic error, so the user sees no
				// difference between a service fault and any other exception.
				_logger?.LogError(Views.Planning.Resources.CascadeScheduleView.CascadeJob_Error, ex);
				return new StartCascadeResult { Started = false, JobKey = null, ErrorMessage = Views.Planning.Resources.CascadeScheduleView.CascadeJob_Error, Caption = caption };
			}
			catch (Exception ex)
			{
				_logger?.LogError(Views.Planning.Resources.CascadeScheduleView.CascadeJob_Error, ex);
				return new StartCascadeResult { Started = false, JobKey = null, ErrorMessage = Views.Planning.Resources.CascadeScheduleView.CascadeJob_Error, Caption = caption };
			}
		}

		/// <summary>
		/// Carries the worker-thread outcome back to ExecuteStart, which applies it on the UI side.
		/// </summary>
		private struct StartCascadeResult
		{
			public bool Started { get; set; }

			public long? JobKey { get; set; }

			public string ErrorMessage { get; set; }

			public string Caption { get; set; }
		}

		private bool CanStart()
		{
			return !_isRunning && _currentSession != null && SelectedSession != null;
		}

		private bool CanSwitchSession()
		{
			// Requires a finished successful job and a selected destination, because
			// ExecuteSwitchSession opens that destination.
			return !_isRunning && _isComplete && SelectedSession != null;
		}

		/// <summary>
		/// Reloads the selected session by key through the routing session service, makes it the
		/// active session, marks the status bar session type as rolling, opens the manifest view in
		/// the workspace region and then closes the dialog. If the lookup returns nothing, it only
		/// logs a warning and the dialog stays open.
		/// </summary>
		private void ExecuteSwitchSession()
		{
			if (!_isComplete || SelectedSession == null)
			{
				return;
			}

			var dailySessionDataService = _container.Resolve<IRoutingSessionDataService>();
			var dailySession = dailySessionDataService.RetrieveEntityByKey(SelectedSession.EntityKey);
			if (dailySession != null)
			{
				_routingSessionContextService.ChangeSession(dailySession);
				_applicationStatusService.ViewModel.CurrentSessionType = typeof(RollingRoutingSession);
				var openViewCommand = _container.Resolve<IOpenViewCommand>();
				openViewCommand.TargetRegionName = "WorkspaceRegion";
				openViewCommand.ViewType = typeof(RoutePlanManifestView);
				openViewCommand.Execute(null);
				CloseAction?.Invoke();
			}
			else
			{
				_logger.LogWarning($"Switch Session failed because Daily Session {SelectedSession.EntityKey} was not found.");
			}
		}

		/// <summary>
		/// Async void, so any exception after the await must be caught here. The catch below
		/// handles errors from the start and from saving preferences.
		/// </summary>
		private async void ExecuteStart()
		{
			if (_isRunning)
			{
				return;
			}

			// Check if daily session's parent key matches current strategic session key
			// Inform the user that the Rolling session is assigned to a different Strategic session
			var dailySessionParentKey = SelectedSession?.ParentEntityKey;
			// This variable holds the session itself, not a key. Its EntityKey is compared below.
			// For example, a rolling session with parent 7 opened from strategic session 9 prompts
			// the user, and a null parent never prompts.
			var currentStrategicSessionKey = _currentSession;
			if (dailySessionParentKey.HasValue && currentStrategicSessionKey != null && dailySessionParentKey.Value != currentStrategicSessionKey.EntityKey)
			{
				MessageBoxResult result = _container.Resolve<IUserMessageService>().AskQuestion(
					ProjectResources.CascadeSessionLinkedToDifferentStrategicConfirmationMessage,
					Views.Planning.Resources.CascadeScheduleView.CascadeSchedule_Title,
					MessageBoxButton.YesNo,
					null,
					null,
					MessageBoxImage.Question);

				if (result != MessageBoxResult.Yes)
				{
					// User chose not to continue, abort the operation
					return;
				}
			}

			// _isComplete is reset before the job starts so Switch Session from an earlier run is
			// hidden while this one runs.
			_isComplete = false;
			OnPropertyChanged("ShowStart", false, false);
			OnPropertyChanged("ShowSwitchSession", false, false);

			_isRunning = true;
			OnPropertyChanged("IsStartEnabled", false, false);
			CommandManager.InvalidateRequerySuggested();

			// Initialization progress bar
			ProgressBarViewModel.IsProgressBarIndeterminate = false;
			ProgressBarViewModel.ProgressMinimum = 0;
			ProgressBarViewModel.ProgressMaximum = 1;
			ProgressBarViewModel.ProgressValue = 0;
			// Clearing the key first means no updates are matched until the new job key is stored
			// after the await.
			_currentJobKey = null;

			try
			{
				// The service call runs on a worker thread. The code after the await goes back to
				// the UI context and updates bound state.
				var result = await Task.Run(() => StartCascade());
				// On failure, _isRunning is cleared so the user can retry. A message box appears
				// only when there is error text.
				if (!result.Started || result.JobKey == null)
				{
					ProgressBarViewModel.ProgressValue = 0;
					_isRunning = false;
					OnPropertyChanged("IsStartEnabled", false, false);
					if (!string.IsNullOrEmpty(result.ErrorMessage))
					{
						_userMessageService.ShowMessage(result.ErrorMessage, result.Caption, null);
					}
				}
				else
				{
					// On success, _isRunning stays true until OnJobUpdated sees the job end, which
					// keeps Start disabled meanwhile.
					_currentJobKey = result.JobKey;
					_isComplete = false;
					OnPropertyChanged("ShowStart", false, false);
					OnPropertyChanged("ShowSwitchSession", false, false);
				}

				// Save user preferences after successful start
				if (result.Started && SelectedSession != null && _currentSession != null)
				{
					var serverPersistableDataService = _container.Resolve<ServerPersistableDataService>();
					var preferences = serverPersistableDataService.RetrieveUserPersistableData<CascadeScheduleUserPreference>("Default");
					
					if (preferences.LastSelectedSessionKeys == null)
						preferences.LastSelectedSessionKeys = new Dictionary<long, long?>();
					
					// Overwrites this strategic session's entry, keeping one remembered
					// destination per source session.
					preferences.LastSelectedSessionKeys[_currentSession.EntityKey] = SelectedSession.EntityKey;
					preferences.UpdateExistingDailyOrdersByUser = UpdateExistingDailyOrders;
					preferences.IncludeUnassignedAndUnroutedOrdersByUser = IncludeUnassignedAndUnroutedOrders;
					
					serverPersistableDataService.Save(preferences);
				}
			}
			catch (Exception ex)
			{
				// This also runs when saving preferences fails after a started job. In that case
				// _isRunning is cleared, but _currentJobKey stays set, so progress updates are
				// still applied.
				_logger?.LogError(Views.Planning.Resources.CascadeScheduleView.CascadeJob_Error, ex);
				ProgressBarViewModel.ProgressValue = 0;
				_isRunning = false;
				OnPropertyChanged("IsStartEnabled", false, false);
			}
			finally
			{
				// Refreshes every derived property and command state on all paths.
				CommandManager.InvalidateRequerySuggested();
				OnPropertyChanged("ShowStart", false, false);
				OnPropertyChanged("ShowSwitchSession", false, false);
				OnPropertyChanged("IsStartEnabled", false, false);
			}
		}

		private void ExecuteCancel()
		{
			CloseAction?.Invoke();
		}

		private void OnJobUpdated(List<UpdateDailyRoutesJobInfo> updatedJobs)
		{
			if (!_currentJobKey.HasValue)
			{
				return;
			}

			// Events may carry several jobs. Only the one whose key matches the stored job key is
			// used.
			var job = updatedJobs.FirstOrDefault(j => j.EntityKey == _currentJobKey.Value);
			if (job == null)
			{
				return;
			}

			// Update progress bar
			double percentComplete = job.Result?.PercentComplete ?? 0;
			// Values above 1 are taken as percentages, and values up to 1 as fractions. For
			// example, 45 gives 0.45, 0.45 stays 0.45, and 150 gives 1.5, which is then clamped to
			// 1. A negative value is clamped to 0.
			double progressValue = percentComplete > 1 ? percentComplete / 100 : percentComplete;
			progressValue = Math.Min(1.0, Math.Max(0.0, progressValue));

			// Ensure progress reaches 100% when job succeeds
			if (job.State == JobState.Completed)
			{
				// A completed job always shows full progress, even if its last reported percentage
				// was lower.
				progressValue = 1.0;
			}

			ProgressBarViewModel.IsProgressBarIndeterminate = false;
			ProgressBarViewModel.ProgressValue = progressValue;
			CommandManager.InvalidateRequerySuggested();

			// Check for completion
			if (job.State == JobState.Completed ||
				job.State == JobState.Error ||
				job.State == JobState.Cancelled)
			{
				// Error and Cancelled leave _isComplete false, so Start is shown and enabled again
				// and the bar keeps its last value. Only Completed offers Switch Session.
				_isRunning = false;
				_isComplete = job.State == JobState.Completed;
				OnPropertyChanged("IsStartEnabled", false, false);
				
				// Don't close the window - user must click Switch Session button
				// The Switch Session button will be enabled when _isComplete is true
				
				if (_isComplete)
				{
					ProgressBarViewModel.IsProgressBarIndeterminate = false;
					ProgressBarViewModel.ProgressValue = 1.0;
				}
				CommandManager.InvalidateRequerySuggested();
				
				// Clearing the key stops later updates for this finished job from changing the
				// bar.
				_currentJobKey = null;
				OnPropertyChanged("ShowStart", false, false);
				OnPropertyChanged("ShowSwitchSession", false, false);
			}
		}

		/// <summary>
		/// Unsubscribes the handler added in the constructor, so the event aggregator stops
		/// delivering job updates to this disposed instance.
		/// </summary>
		protected override void OnDispose()
		{
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateDailyRoutesJobInfo>>()
				.Unsubscribe(OnJobUpdated);
			base.OnDispose();
		}

		#endregion // Methods
	}
}
