/*
 * Runs a server-side job that creates territories for selected depots, then follows that job
 * through the update events it receives and maps each job state onto a private state machine that
 * drives the status bar, the window title and the busy flags. CreateTerritoriesByDepot checks the
 * region, session and default equipment type, confirms any overwrite of existing territories, and
 * starts the job through the creation service, keeping the returned job key. The constructor
 * subscribes HandleCreateTerritoriesJobInfoUpdated to job-info updates, and OnDispose removes that
 * subscription. The handler picks the tracked job from each update list, announces terminal
 * states, and either sets State or reports progress. The State setter holds most of the side
 * effects, and IsRouting and IsCancelling both push their value into IsBusy and the wait cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
	/// <summary>
	/// Planning manifest view model for depot-based territory creation, layered on the shared
	/// planning manifest behaviour of its base class.
	/// </summary>
	public class DepotPlanningManifestViewModel : PlanningManifestViewModel
	{
		#region Fields
		private bool _isCancelling;
		private bool _isRouting;
		private bool _isBusy;
		/// <summary>
		/// Error text used when State enters ErrorDuringRouting; when it is null the generic
		/// unknown-routing-error message is shown instead.
		/// </summary>
		private string _errorMessage;
		private readonly ITerritoryManipulationService _territoryManipulationService;
		private ICustomLogger _logger;
		private IEventAggregator _eventAggregator;
		private IApplicationStatusService _statusService;
		/// <summary>
		/// Key of the job returned by the creation service, or null when no job was started or
		/// starting it failed; it selects the matching entry from each update list and is passed
		/// when cancelling.
		/// </summary>
		private long? _jobEntityKey;
		private string _routingStatusDetail;
		private ITerritoryCreationService _territoryCreationService;
		/// <summary>
		/// Latest info for the tracked job, replaced on each update while a job key is set, and
		/// null if that update list does not contain the key.
		/// </summary>
		private CreateTerritoriesJobInfo _createTerritoriesJobInfo;
		private CreateTerritoriesResult _createTerritoriesResult;
		private CreateStrategicPlanState _state;
	    private DepotMapViewModel _depotMapViewModel;
	    /// <summary>
	    /// Optional callback set through SetActions and invoked on entering RoutingOnServer; when
	    /// it is null that step is skipped.
	    /// </summary>
	    private Action _setAsStatusView;
	    private IUserMessageService _userMessageService;
		#endregion

		#region Events
		/// <summary>
		/// Raised once territory creation reaches RoutingComplete, through FireActivateResults.
		/// </summary>
		public event EventHandler ActivateResults;
		#endregion

		#region Constructors
		public DepotPlanningManifestViewModel(ITerritoryCreationService territoryCreationService, ITerritoryManipulationService territoryManipulationService, 
            IUserMessageService userMessageService, IApplicationStatusService statusService, IManifestViewCache manifestViewCache, 
			ITerritoryDataStore dataStore, IUnityContainer container, IEventAggregator eventAggregator, IJobPollingService<UpdateStrategicPlanningSessionCacheJobInfo> saveJobPollingService,
			ICustomLogger logger)
			: base(userMessageService, manifestViewCache, dataStore, container, eventAggregator, saveJobPollingService, logger)
		{
            _statusService = statusService;
			_eventAggregator = eventAggregator;
		    _userMessageService = userMessageService;

			_territoryCreationService = territoryCreationService;
			_territoryManipulationService = territoryManipulationService;
			_logger = logger;
            _logger.SetLoggerName(GetType());

            // Each update carries a list of job infos, not just this view's job, so the handler
            // filters by _jobEntityKey; OnDispose removes this subscription.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesJobInfo>>().Subscribe(HandleCreateTerritoriesJobInfoUpdated);

            _territoryCreationService.PollingInterval = 2000;
		}
		#endregion

		#region Setup
	    /// <summary>
	    /// Stores the callback used to make this view the status view when a job starts; calling
	    /// this is optional.
	    /// </summary>
	    public void SetActions(Action setAsStatusView)
	    {
	        _setAsStatusView = setAsStatusView;
	    }
		#endregion

        /// <summary>
        /// Starts territory creation for the given depots. It returns with no message when there is
        /// no region or session, and with a message when the region has no default equipment type.
        /// On success it publishes the job key and moves to RoutingOnServer; on a caught fault it
        /// moves to ErrorDuringRouting. Completion arrives later through
        /// HandleCreateTerritoriesJobInfoUpdated.
        /// </summary>
        public void CreateTerritoriesByDepot(long[] depotEntityKeys, bool assignOriginDepot, DepotPlannerCalculationMode calculationMode)
        {
            if (SingleRegionContext.Current?.Region == null || PlanningSessionContext.Current == null)
            {
                return;
            }

            if (SingleRegionContext.Current.Region.DefaultEquipmentType == null)
            {
                _userMessageService.ShowMessage(
                    Views.Planning.Resources.DepotPlanningManifestView.DefaultEquipmentTypeIsRequiredMessage,
                    Views.Planning.Resources.DepotPlanningManifestView.DefaultEquipmentTypeIsRequiredCaption);
                return;
            }

            // if there are territories already, confirm overwrite. 
            if (DataStore.GetAllTerritories().Any()
                && _userMessageService.ShowRequiredWarningMessage(Views.Planning.Resources.DepotPlanningManifestView.DepotPlanningTerritoriesWarningMessage,
                    Views.Planning.Resources.DepotPlanningManifestView.DepotPlanningTerritoriesConfigTitle) == MessageBoxResult.Cancel)
            {
                return;
            }

            var options = new DepotPlannerOptions
            {
                DepotEntityKeys = depotEntityKeys,
                AssignOriginDepot = assignOriginDepot,
                CalculationMode = calculationMode,
                EquipmentTypeEntityKey = SingleRegionContext.Current.Region.DefaultEquipmentType.EntityKey,
                SessionEntityKey = PlanningSessionContext.GetCurrentSessionKey().Value
            };

			// Only FaultException<TransferErrorCode> is caught here; any other exception leaves
			// this method without State being changed.
			try
			{
			    _jobEntityKey = _territoryCreationService.CreateTerritoriesForSelectedDepots(options);
			}
            catch (FaultException<TransferErrorCode> ex)
            {
                // The fault is classified by substrings of its message. For any status other than
                // TransferFailed, _errorMessage keeps its earlier value, which is null unless an
                // earlier failure set it.
                if (ex.Detail.Status == ErrorCode.TransferFailed)
                {
                    if (ex.Message.Contains("cannot be null or empty"))
                    {
                        _errorMessage = ProjectResources.CreateTerritoriesZeroResultsErrorMessage;
                    }
                    else if (ex.Message.Contains("No Depots Active For Depot Planner"))
					{
						// This is the only fault case that also shows a message box, besides
						// setting the status text.
						_errorMessage = ProjectResources.DepotPlannerNoDepots;
						_userMessageService.ShowMessage(ProjectResources.DepotPlannerNoDepots);
					}
					else
                    {
                        _errorMessage = ProjectResources.InvalidParamater;
                    }
                }

                // Clearing the key makes the branch below choose ErrorDuringRouting.
                _jobEntityKey = null;
            }
            if (_jobEntityKey != null)
            {
                // The active-job event goes out before State changes. RoutingOnServer sets
                // IsRouting, and that enables cancelling.
                this._eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);
                this.State = CreateStrategicPlanState.RoutingOnServer;
            }
            else
            {
                this.State = CreateStrategicPlanState.ErrorDuringRouting;
            }
        }

        #region Cancel Support

        /// <summary>
        /// Asks for confirmation and, on Yes, asks the service to cancel the job. State does not
        /// change here; the Cancelled state arrives later through the update handler.
        /// </summary>
        public void CancelCreateTerritoriesByDepot()
        {
            if (!IsRouting)
            {
                return;
            }

            if(_userMessageService.AskQuestion(
                Views.Planning.Resources.DepotPlanningManifestView.CancelCreateTerritoriesQuestion, 
                Views.Planning.Resources.DepotPlanningManifestView.CancelCreateTerritoriesTitle, 
                MessageBoxButton.YesNo, 
                null,
                null,
                MessageBoxImage.Question) ==  MessageBoxResult.Yes)
            {
                _territoryCreationService.CancelCreateTerritoriesJob(_jobEntityKey);
            }
        }

        /// <summary>
        /// Creation is allowed only with a current region and session and while nothing has marked
        /// the view busy, which covers routing, cancelling and unassigning orders.
        /// </summary>
        public bool CanCreateTerritoriesByDepot()
        {
            if (SingleRegionContext.Current?.Region == null || PlanningSessionContext.Current == null)
            {
                return false;
            }

            return !IsBusy; 
	    }

        /// <summary>
        /// Cancelling needs a running job that is not already being cancelled, plus the same region
        /// and session context that creation needs.
        /// </summary>
        public bool CanCancelCreateTerritoriesByDepot()
        {
            return IsRouting && !IsCancelling && SingleRegionContext.Current?.Region != null && PlanningSessionContext.Current != null;
        }

        /// <summary>
        /// The territory query is deferred and is only evaluated by ToList on the background
        /// thread. IsBusy is set before the work starts and cleared on the UI thread after every
        /// matching territory has had its recurring orders removed.
        /// </summary>
        public void UnassignRecurringOrdersExecute(Depot depot)
        {
            var territoriesWithOrdersToUnassign = DataStore.GetAllTerritories().Where(t => t.OriginDepotEntityKey == depot.EntityKey && t.RecurringOrders.Any());

            IsBusy = true;
            ThreadHelper.RunInBackground(() =>
            {
                foreach (var territory in territoriesWithOrdersToUnassign.ToList())
                {
                    _territoryManipulationService.RemoveRecurringOrdersFromAllTerritories(territory.RecurringOrders);
                }
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    IsBusy = false;
                });
            }, true);
        }

        /// <summary>
        /// Enabled only while not busy and when at least one territory with this origin depot still
        /// holds recurring orders.
        /// </summary>
        public bool CanUnassignRecurringOrdersExecute(long depotEntityKey)
        {
            return !IsBusy && DataStore.GetAllTerritories().Any(t => t.OriginDepotEntityKey == depotEntityKey && t.RecurringOrders.Any());
        }

        public void Reset()
        {
        }

        /// <summary>
        /// The cursor and the change notification react only to a real change, but IsBusy is set to
        /// the value on every assignment, so setting false also clears a busy flag raised
        /// elsewhere.
        /// </summary>
        public bool IsCancelling
        {
            get
            {
                return this._isCancelling;
            }
            set
            {
                if (this._isCancelling != value)
                {
                    this._isCancelling = value;
                    if (this._isCancelling)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                    }
                    else
                    {
                        Mouse.OverrideCursor = null;
                    }
                    this.OnPropertyChanged("IsCancelling");
                }
                this.IsBusy = value;
            }
        }

        /// <summary>
        /// Same pattern as IsCancelling. Both share Mouse.OverrideCursor, so whichever flag was set
        /// last decides the cursor.
        /// </summary>
        public bool IsRouting
        {
            get
            {
                return this._isRouting;
            }
            set
            {
                if (this.IsRouting != value)
                {
                    this._isRouting = value;
                    if (this._isRouting)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                    }
                    else
                    {
                        Mouse.OverrideCursor = null;
                    }
                    this.OnPropertyChanged("IsRouting");
                }
                this.IsBusy = value;
            }
        }

        /// <summary>
        /// Raises a change notification only when the value actually changes; the can-execute
        /// checks above read it.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (IsBusy != value)
                {
                    _isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        public string RoutingStatusDetail
        {
            get { return _routingStatusDetail; }
            set
            {
                if (RoutingStatusDetail != value)
                {
                    _routingStatusDetail = value;
                    OnPropertyChanged("RoutingStatusDetail");
                }
            }
        }

        /// <summary>
        /// A Cancelled job update calls Reset on this map view model without a null check, so it
        /// must be assigned before such an update arrives.
        /// </summary>
        public DepotMapViewModel DepotMapViewModel
        {
            get { return _depotMapViewModel; }
            set
            {
                if (!ReferenceEquals(_depotMapViewModel, value))
                {
                    _depotMapViewModel = value;
                    OnPropertyChanged("DepotMapViewModel");
                }
            }
        }
		#endregion

		#region Protected Methods
		/// <summary>
		/// This method is called when the <see cref="IDisposable.Dispose"/> is called.  A derived class should place any disposal logic
		/// in an override of this method.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();

			_eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesJobInfo>>().Unsubscribe(HandleCreateTerritoriesJobInfoUpdated);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Called for each job-info update. It announces any terminal state first, then handles
		/// Completed, Error and Cancelled, and treats every other state as progress.
		/// </summary>
		private void HandleCreateTerritoriesJobInfoUpdated(List<CreateTerritoriesJobInfo> jobs)
		{
		    if (_jobEntityKey != null)
		    {
		        _createTerritoriesJobInfo = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
		    }
            if (_createTerritoriesJobInfo != null)
			{
                // The complete event is published for Cancelled, Error and Completed before the
                // state-specific handling below.
                CheckStateAndFireJobCompleteEvent(_createTerritoriesJobInfo);
				if (_createTerritoriesJobInfo.State == JobState.Completed)
				{
				    if (_createTerritoriesJobInfo.Result != null)
				    {
				        _logger.LogInfo("CreateTerritories encountered the following Territory Constraints: " + _createTerritoriesJobInfo.Result.ConstraintsEncountered);
				    }

				    // LocationOriginSummary is filled only when the job returned a non-empty
				    // summary; otherwise the payload keeps its default.
				    var propertyList = new TerritoriesCreatedEventPayload();

                    if (_createTerritoriesJobInfo.LocationSummaryResult != null && _createTerritoriesJobInfo.LocationSummaryResult.Any())
                    {
                        propertyList.LocationOriginSummary = _createTerritoriesJobInfo.LocationSummaryResult;
                    }

                    //Fire Event on completed territories
				    _eventAggregator.GetEvent<TerritoriesCreatedEvent>().Publish(propertyList);

					// cancel job (clean-up the progress bar UI)
					if (IsCancelling)
					{
						// Clearing IsCancelling also clears IsBusy, and IsRouting is then cleared
						// as well, before State moves to RoutingComplete.
						this.IsCancelling = false;
					}
					IsRouting = false;
                    State = CreateStrategicPlanState.RoutingComplete;
				}
				else if (_createTerritoriesJobInfo.State == JobState.Error)
				{
					if (IsCancelling)
					{
						this.IsCancelling = false;
					}
					// The job's failure reason becomes the error text that the ErrorDuringRouting
					// state formats into the status.
					_errorMessage = _createTerritoriesJobInfo.FailureReason.ToLocalizedString();
					State = CreateStrategicPlanState.ErrorDuringRouting;
				}
				else if (_createTerritoriesJobInfo.State == JobState.Cancelled)
				{
					State = CreateStrategicPlanState.RoutingCancelled;
					IsCancelling = false;
				    // Resets the map so the depot view drops what it showed for the cancelled run.
				    _depotMapViewModel.Reset();
				}
				else
				{
					// update view based on current routing job state
					UpdateUsingCreateTerritoriesJobInfo();
				}
			}
		}

		/// <summary>
		/// Reports the job's PercentComplete to the status service and mirrors it in the title.
		/// </summary>
		private void UpdateUsingCreateTerritoriesJobInfo()
		{
            _statusService.UpdateProgressForView(this, _createTerritoriesJobInfo.PercentComplete);

			SetTitleWithProgress(_createTerritoriesJobInfo.PercentComplete);
		}

		/// <summary>
		/// A negative value restores the base title. Otherwise the value is treated as a fraction,
		/// scaled by 100 and formatted with no decimals, so 0.456 becomes "46".
		/// </summary>
		private void SetTitleWithProgress(double percentComplete)
		{
			// base title
			if (percentComplete < 0)
			{
				TitleInfo.Title = ProjectResources.DepotPlanningTitle;
			}
			else
			{
				string percentString = string.Format("{0:0}", percentComplete * 100);
				string titleFormat = ProjectResources.CreatingTerritoriesPlanPercentCompleteTitleFormat;
				TitleInfo.Title = String.Format(titleFormat, percentString);
			}

			// Title is changed on the existing TitleInfo object, so the change notification is
			// raised by hand for the whole property.
			OnPropertyChanged("TitleInfo");
		}

        /// <summary>
        /// Publishes the job key as complete only for the three terminal states; running states
        /// publish nothing.
        /// </summary>
        private void CheckStateAndFireJobCompleteEvent(JobInfo jobInfo)
        {
            if (jobInfo.State == JobState.Cancelled
                || jobInfo.State == JobState.Error
                || jobInfo.State == JobState.Completed)
            {
                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(jobInfo.EntityKey);
            }
           
        }

        /// <summary>
        /// Raises ActivateResults if anyone is subscribed.
        /// </summary>
        private void FireActivateResults()
		{
			if (ActivateResults != null)
			{
				ActivateResults(this, EventArgs.Empty);
			}
		}
		#endregion

		#region State Definition

		/// <summary>
		/// The setter has no equality check, so each assignment reruns the side effects of the
		/// state, including status calls and title updates.
		/// </summary>
		private CreateStrategicPlanState State
		{
			get
			{
                return _state;
			}
			set
			{
                _state = value;

				if (_state == CreateStrategicPlanState.NotRouting)
				{
					IsRouting = false;
					_statusService.EndProgressForView(this);
					_statusService.ChangeStatusForView(this, string.Empty);

					SetTitleWithProgress(-1);
				}
				else if (_state == CreateStrategicPlanState.RoutingOnServer)
				{
				    IsRouting = true;
				    RoutingStatusDetail = ProjectResources.TerritoryCreationOnServerCaption;
				    if (_setAsStatusView != null)
				    {
				        _setAsStatusView();
				    }

				    // Starts the progress display for this view before the first status text and
				    // the 0 percent title are set.
				    _statusService.StartProgressForView(this, false, 0, 1, false);
				    _statusService.ChangeStatusForView(this, RoutingStatusDetail);
				    SetTitleWithProgress(0);
				}
				else if (_state == CreateStrategicPlanState.RoutingComplete)
				{
				    IsRouting = false;
				    if (_createTerritoriesJobInfo != null && _createTerritoriesJobInfo.FinishTime != null)
				    {
				        // FinishTime is shown in local time using the general "G" date and time
				        // format.
				        string completeTimeString = _createTerritoriesJobInfo.FinishTime.Value.ToLocalTime().ToString("G");
				        RoutingStatusDetail = String.Format(ProjectResources.CreatingTerritoriesComleteDateFormat, completeTimeString);
				    }
				    else
				    {
				        RoutingStatusDetail = string.Empty;
				    }

				    _statusService.EndProgressForView(this);
				    // When no finish time was available, the generic completion caption is shown
				    // instead of an empty status.
				    if (!string.IsNullOrEmpty(RoutingStatusDetail))
				    {
				        _statusService.ChangeStatusForView(this, RoutingStatusDetail);
				    }
				    else
				    {
                        var completeTimeString = ProjectResources.CreateTerritoriesCompleteCaption;
                        _statusService.ChangeStatusForView(this, completeTimeString);
                    }

				    SetTitleWithProgress(-1);
				    // Results are activated before the job result is stored and before the empty
				    // Reset is called.
				    FireActivateResults();

				    if (_createTerritoriesJobInfo != null)
				    {
				        _createTerritoriesResult = _createTerritoriesJobInfo.Result;
				    }

				    Reset();
				}
				else if (_state == CreateStrategicPlanState.ErrorDuringRouting)
				{
				    IsRouting = false;
				    string formatString = ProjectResources.ErrorDuringCreateTerritoriesFormat;
				    // A null error text falls back to the unknown-routing-error message, so the
				    // formatted status is never built from a null.
				    if (_errorMessage != null)
				    {
				        RoutingStatusDetail = String.Format(formatString, _errorMessage);
				    }
				    else
				    {
				        RoutingStatusDetail = String.Format(formatString, ProjectResources.UnknownRoutingErrorMessage);
				    }

				    // log the error
				    _logger.LogError(RoutingStatusDetail, false);

				    _statusService.EndProgressForView(this);
				    _statusService.ChangeStatusForView(this, RoutingStatusDetail);

				    SetTitleWithProgress(-1);
				}
				else if (_state == CreateStrategicPlanState.RoutingCancelled)
				{
				    // Ends progress and shows the cancelled caption; the update handler clears
				    // IsCancelling after this state is set.
				    IsRouting = false;
				    _statusService.EndProgressForView(this);
				    _statusService.ChangeStatusForView(this, ProjectResources.RoutingJobCanceledCaption);

				    SetTitleWithProgress(-1);
				}
			}
		}

		/// <summary>
		/// States of one territory-creation run; only the State setter reacts to them.
		/// </summary>
		private enum CreateStrategicPlanState
		{
			NotRouting,
			RoutingComplete,
			RoutingOnServer,
			ErrorDuringRouting,
			RoutingCancelled
		}

		#endregion

	    
	}
}
