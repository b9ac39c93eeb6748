using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
	/// <summary>
	/// View model representing the workflow used to geocode locations within a region.
	/// </summary>
	public class GeocodeLocationsViewModel : BaseViewModel
	{
		#region Private Data

		/// <summary>
		/// Service used to log exceptions.
		/// </summary>
		private ICustomLogger _logger;

		/// <summary>
		/// Unity container.
		/// </summary>
		private IUnityContainer _container;

		/// <summary>
		/// Mapping service.
		/// </summary>
		private IMappingService _mappingService;

		/// <summary>
		/// User session.
		/// </summary>
		private UserSession _userSession;

		/// <summary>
		/// True if geocoding is in progress; false if not.
		/// </summary>
		private bool _isGeocoding;

		/// <summary>
		/// The type of location being geocoded.
		/// </summary>
		private string _locationType;

		/// <summary>
		/// Flag indicating whether to show results.
		/// </summary>
		private bool _showResults;

		/// <summary>
		/// Flag indicating whether to show the number of locations selected.
		/// </summary>
		private bool _showLocationsCount;

		/// <summary>
		/// Flag indicating whether to show the interactive geocoder results.
		/// </summary>
		private bool _showInteractiveGeocoder;

		/// <summary>
		/// Number of locations selected.
		/// </summary>
		private int _locationsCount;

		/// <summary>
		/// Number of selected locations successfully geocoded.
		/// </summary>
		private long _numOfLocationsSuccessfullyGeocoded;

		/// <summary>
		/// Number of selected locations that could not be geocoded.
		/// </summary>
		private int _numOfLocationsFailedToGeocode;

		/// <summary>
		/// Number of selected locations with a geocode flag equal to threshold.
		/// </summary>
		private long _numOfLocationsGeocodedAsThreshold;

		/// <summary>
		/// Service responsible for showing user messages.
		/// </summary>
		private IUserMessageService _userMessageService;

		/// <summary>
		/// To broadcast events.
		/// </summary>
		private IEventAggregator _eventAggregator;

		/// <summary>
		/// Service for managing application status.
		/// </summary>
		private IApplicationStatusService _statusService;

		/// <summary>
		/// The current stage of the geocode locations job.
		/// </summary>
		private string _jobStage = string.Empty;

		/// <summary>
		/// Unique job identifier.
		/// </summary>
		private long? _jobEntityKey;

		/// <summary>
		/// Service responsible for polling the geocode locations job.
		/// </summary>
		private IJobPollingService<GeocodeLocationsJobInfo> _geocodePollingService;

		/// <summary>
		/// Contains the status of the current or last execution of the geocode locations job.
		/// </summary>
		private GeocodeLocationsJobInfo _jobInfo;

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="logger">Service used to log exceptions.</param>
		/// <param name="container">Unity container.</param>
		/// <param name="userMessageService">Service responsible for showing user messages.</param>
		/// <param name="mappingService">Mapping service.</param>
		/// <param name="userSession">User session.</param>
		/// <param name="eventAggregator">To broadcast events.</param>
		/// <param name="statusService">Service for managing application status.</param>
		/// <param name="geocodePollingService">Service responsible for polling the geocode locations job.</param>
		/// <param name="progressBarViewModel">Progress bar view model.</param>
		public GeocodeLocationsViewModel(ICustomLogger logger, IUnityContainer container,
			IUserMessageService userMessageService, IMappingService mappingService, UserSession userSession,
			IEventAggregator eventAggregator, IApplicationStatusService statusService,
			IJobPollingService<GeocodeLocationsJobInfo> geocodePollingService,
			IProgressBarViewModel progressBarViewModel)
		{
			_logger = logger;
			_logger.SetLoggerName(GetType());
			_container = container;
			_mappingService = mappingService;
			_userSession = userSession;
			_eventAggregator = eventAggregator;
			_userMessageService = userMessageService;
			_statusService = statusService;
			_geocodePollingService = geocodePollingService;

			// Job updates arrive through this event for as long as the subscription lasts.
			// OnDispose must unsubscribe, or the aggregator keeps calling this instance.
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<GeocodeLocationsJobInfo>>().Subscribe(HandleGeocodeJobInfoUpdated);

			LocationsToGeocode = new List<Location>();

			GeocodeLocationsCommand = new DelegateCommandEx(GeocodeLocationsExecute, GeocodeLocationsCanExecute, _logger, true);
			ProgressBarViewModel = progressBarViewModel;
			_logger = logger;
			_logger.SetLoggerName(GetType());

			// set progress bar view model properties here
			SetTitleWithProgress(-1);
			ShowResults = false;
			ShowLocationsCount = false;
			// The range 0 to 100 matches the job's PercentComplete, which is passed straight into
			// ProgressValue.
			ProgressBarViewModel.ProgressMinimum = 0;
			ProgressBarViewModel.ProgressMaximum = 100;
			ProgressBarViewModel.IsPercent = true;
			ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;

			InteractiveGeocoderCommand = new DelegateCommandEx(InteractiveGeocoderCommandExecute, InteractiveGeocoderCommandCanExecute, false);
		}

		/// <summary>
		/// Command to geocode the locations.
		/// </summary>
		public System.Windows.Input.ICommand GeocodeLocationsCommand { get; private set; }

		/// <summary>
		/// Command to open the interactive geocoder dialog.
		/// </summary>
		public System.Windows.Input.ICommand InteractiveGeocoderCommand { get; set; }

		/// <summary>
		/// Property indicating whether geocoding is in progress.
		/// </summary>
		public bool IsGeocoding
		{
			get
			{
				return _isGeocoding;
			}
			set
			{
				if (IsGeocoding != value)
				{
					_isGeocoding = value;
					OnPropertyChanged("IsGeocoding");
				}
			}
		}

		/// <summary>
		/// The type of location being geocoded.
		/// </summary>
		public string LocationType
		{
			get
			{
				return _locationType;
			}
			set
			{
				if (LocationType != value)
				{
					_locationType = value;
					OnPropertyChanged("LocationType");
				}
			}
		}

		/// <summary>
		/// Indicates that the geocode job results should show once job is complete
		/// </summary>
		public bool ShowResults
		{
			get
			{
				return _showResults;
			}
			set
			{
				if (_showResults != value)
				{
					_showResults = value;
					OnPropertyChanged("ShowResults");
				}
			}
		}

		/// <summary>
		/// Indicates that the selected locations count should show while job is not complete
		/// </summary>
		public bool ShowLocationsCount
		{
			get
			{
				return _showLocationsCount;
			}
			set
			{
				if (_showLocationsCount != value)
				{
					_showLocationsCount = value;
					OnPropertyChanged("ShowLocationsCount");
				}
			}
		}

		/// <summary>
		/// Indicates the number of locations selected to be geocoded
		/// </summary>
		public int LocationsCount
		{
			get
			{
				return _locationsCount;
			}
			set
			{
				if (_locationsCount != value)
				{
					_locationsCount = value;
					OnPropertyChanged("LocationsCount");
				}
			}
		}

		/// <summary>
		/// Indicates that the interactive geocoder should be shown after job results
		/// </summary>
		public bool ShowInteractiveGeocoder
		{
			get
			{
				return _showInteractiveGeocoder;
			}
			set
			{
				if (_showInteractiveGeocoder != value)
				{
					_showInteractiveGeocoder = value;
					OnPropertyChanged("ShowInteractiveGeocoder");
				}
			}
		}

		/// <summary>
		/// Number of locations successfully geocoded
		/// </summary>
		public long NumberOfLocationsSuccessfullyGeocoded
		{
			get
			{
				return _numOfLocationsSuccessfullyGeocoded;
			}
			set
			{
				if (_numOfLocationsSuccessfullyGeocoded != value)
				{
					_numOfLocationsSuccessfullyGeocoded = value;
					OnPropertyChanged("NumberOfLocationsSuccessfullyGeocoded");
				}
			}
		}

		/// <summary>
		/// Number of locations that could not be geocoded
		/// </summary>
		public int NumberOfLocationsFailedToGeocode
		{
			get
			{
				return _numOfLocationsFailedToGeocode;
			}
			set
			{
				if (_numOfLocationsFailedToGeocode != value)
				{
					_numOfLocationsFailedToGeocode = value;
					OnPropertyChanged("NumberOfLocationsFailedToGeocode");
				}
			}
		}

		/// <summary>
		/// Number of locations with a geocode flag equal to threshold
		/// </summary>
		public long NumberOfLocationsGeocodedAsThreshold
		{
			get
			{
				return _numOfLocationsGeocodedAsThreshold;
			}
			set
			{
				if (_numOfLocationsGeocodedAsThreshold != value)
				{
					_numOfLocationsGeocodedAsThreshold = value;
					OnPropertyChanged("NumberOfLocationsGeocodedAsThreshold");
				}
			}
		}

		/// <summary>
		/// Collection of locations to be geocoded
		/// </summary>
		public List<Location> LocationsToGeocode { get; private set; }

		/// <summary>
		/// The current stage of the geocode locations job
		/// </summary>
		public string JobStage
		{
			get
			{
				return _jobStage;
			}

			set
			{
				if (_jobStage != value)
				{
					_jobStage = value;
					OnPropertyChanged("JobStage");
				}
			}
		}

		/// <summary>
		/// Progress bar view model. Stores various view properties that are linked to the progress bar.
		/// </summary>
		public IProgressBarViewModel ProgressBarViewModel { get; set; }

		/// <summary>
		/// Clears the LocationsToGeocode if geocode job already occuring
		/// </summary>
		public void Validate()
		{
			// While a job runs, the selection is emptied so GeocodeLocationsCommand, whose
			// CanExecute needs at least one location, stays disabled.
			if (IsGeocoding && LocationsToGeocode.Any())
			{
				LocationsToGeocode.Clear();
			}
		}

		/// <summary>
		/// Populates the view model.
		/// </summary>
		/// <param name="locationsToGeocode">Locations selected to be geocoded.</param>
		public void Populate(List<Location> locationsToGeocode)
		{
			// A new selection replaces the list only when no job is running. Otherwise the user is
			// told, and the old list is kept.
			if (!IsGeocoding)
			{
				LocationsToGeocode.Clear();
				LocationsToGeocode.AddRange(locationsToGeocode);

				ShowLocationsCount = LocationsToGeocode.Any();
				LocationsCount = LocationsToGeocode.Count();
				ProgressBarViewModel.ProgressValue = 0;
				// Shows the title as 0 percent rather than the plain title.
				SetTitleWithProgress(0);
				JobStage = string.Empty;
				ShowResults = false;
			}
			else
			{
				_userMessageService.ShowMessage(ProjectResources.GeocodingJobInProgessUserMessage);
			}

			// This runs even while a job is running. Only the first location picks the caption, so
			// a mixed list gets the first item's caption. A type not listed below, or an empty
			// list, leaves LocationType unchanged.
			if (locationsToGeocode.Any())
			{
				var location = locationsToGeocode.First();

				if (location is ServiceLocation)
				{
					LocationType = ProjectResources.GeocodeLocationsServiceLocationsCaption;
				}
				else if (location is Depot)
				{
					LocationType = ProjectResources.GeocodeLocationsDepotsCaption;
				}
				else if (location is LayoverLocation)
				{
					LocationType = ProjectResources.GeocodeLocationsLayoverLocationsCaption;
				}
				else if (location is MaintenanceLocation)
				{
					LocationType = ProjectResources.GeocodeLocationsMaintenanceLocationsCaption;
				}
				else if (location is LandmarkLocation)
				{
					LocationType = ProjectResources.GeocodeLocationsLandmarkLocationsCaption;
				}
			}
		}

		/// <summary>
		/// Indicates that any completed geocode job's status should be retrieved
		/// </summary>
		public void RetrieveLastJobStatus()
		{
			// No job found shows the no-jobs message and leaves IsGeocoding unchanged.
			_jobInfo = _geocodePollingService.RetrieveLastJobInfo(true);

			if (_jobInfo == null)
			{
				JobStage = ProjectResources.GeocodeLocationsNoJobsMessages;
				return;
			}

			// A job still created or running is resumed by polling its key, so later states reach
			// HandleGeocodeJobInfoUpdated.
			if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
			{
				_jobEntityKey = _jobInfo.EntityKey;
				_geocodePollingService.StartPollingJob(_jobEntityKey.Value);
				IsGeocoding = true;
			}
			else
			{
				// Any other state, including Error and Cancelled, is shown as final here, with
				// results, unlike the event handler.
				UpdateUsingJobInfo();
				UpdateGeocodeInformation();
				IsGeocoding = false;
			}
		}

		/// <summary>
		/// Frees up the memory allocated by the view model.
		/// </summary>
		protected override void OnDispose()
		{
			// Undoes the constructor's subscription.
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<GeocodeLocationsJobInfo>>().Unsubscribe(HandleGeocodeJobInfoUpdated);

			if (ProgressBarViewModel != null)
			{
				ProgressBarViewModel.Dispose();
			}

			LocationsToGeocode.Clear();

			base.OnDispose();
		}

		/// <summary>
		/// Execution for the interactive geocode command
		/// </summary>
		private void InteractiveGeocoderCommandExecute()
		{
			var command = _container.Resolve<IOpenViewCommand>();
			command.TargetRegionName = "WorkspaceRegion";
			command.ViewType = typeof(IGeocoderView);
			// The size is handed to the opened view as its open parameter, 1200 by 800.
			command.OpenViewParameter = new Size(1200, 800);
			command.Execute(null);
		}

		/// <summary>
		/// CanExecute for the interactive geocode command
		/// </summary>
		/// <returns></returns>
		private bool InteractiveGeocoderCommandCanExecute()
		{
			// Enabled only after a completed job that left failed locations or threshold matches,
			// the same test that shows the interactive geocoder.
			return _jobInfo != null 
				&& _jobInfo.State == JobState.Completed 
				&& (_jobInfo.FailedLocationEntityKeys.Any() || _jobInfo.NumberOfLocationsGeocodedAsThreshold > 0);
		}

		/// <summary>
		/// Sets the title to show the progress and the percent complete
		/// </summary>
		/// <param name="percentComplete">The percent of the job that is complete</param>
		private void SetTitleWithProgress(double percentComplete)
		{
			if(percentComplete < 0)
			{
				TitleInfo.Title = ProjectResources.GeocodeLocationsTitle;
			}
			else
			{
				// round to 0 places -- this also helps for the 99.99% complete title issue
				const string fixCompleteProgress = "{0:0}";
				// Rounds to a whole number, so 42.4 shows as "42" and 42.5 shows as "43".
				string roundedPercentComplete = string.Format(fixCompleteProgress, percentComplete);
				
				TitleInfo.Title = string.Format(ProjectResources.GeocodeLocationsPercentCompleteTitleFormat, roundedPercentComplete);
			}
		
			// TitleInfo is changed in place, so its change is raised by hand.
			OnPropertyChanged("TitleInfo");
		}

		/// <summary>
		/// Handles updates to GeocodeJobInfo
		/// </summary>
		/// <param name="jobs">List of GeocodeJobInfos</param>
		private void HandleGeocodeJobInfoUpdated(List<GeocodeLocationsJobInfo> jobs)
		{
			// One update may carry several jobs. Only the job with the tracked key is used, and
			// the others are ignored.
			_jobInfo = jobs.FirstOrDefault(j => j.EntityKey == _jobEntityKey.Value);
			if (_jobInfo != null)
			{
				if (_jobInfo.State == JobState.Completed)
				{
					UpdateUsingJobInfo();
					UpdateGeocodeInformation();
					IsGeocoding = false;
				}
				else if (_jobInfo.State == JobState.Error)
				{
					UpdateUsingJobInfo();
					IsGeocoding = false;
				}
				else if (_jobInfo.State == JobState.Cancelled)
				{
					// A cancelled job only clears IsGeocoding, so the progress and stage text keep
					// their last values. A Created state changes nothing.
					IsGeocoding = false;
				}
				else if (_jobInfo.State == JobState.Running)
				{
					UpdateUsingJobInfo();
				}
			}
		}

		/// <summary>
		/// Updates the UI with geocode job information
		/// </summary>
		private void UpdateGeocodeInformation()
		{
			// The job reports its type as a class name string. Only these four names set the
			// caption and publish an ImportCompletedEvent with a null payload. Any other name
			// changes neither.
			switch (_jobInfo.LocationsTypeGeocoded)
			{
				case "ServiceLocation":
					LocationType = ProjectResources.GeocodeLocationsServiceLocationsCaption;
					_eventAggregator.GetEvent<ImportCompletedEvent<ServiceLocation>>().Publish(null);
					break;
				case "Depot":
					LocationType = ProjectResources.GeocodeLocationsDepotsCaption;
					_eventAggregator.GetEvent<ImportCompletedEvent<Depot>>().Publish(null);
					break;
				case "LayoverLocation":
					LocationType = ProjectResources.GeocodeLocationsLayoverLocationsCaption;
					_eventAggregator.GetEvent<ImportCompletedEvent<LayoverLocation>>().Publish(null);
					break;
				case "MaintenanceLocation":
					LocationType = ProjectResources.GeocodeLocationsMaintenanceLocationsCaption;
					_eventAggregator.GetEvent<ImportCompletedEvent<MaintenanceLocation>>().Publish(null);
					break;
				default:
					break;
			}

			if (_jobInfo.FailedLocationEntityKeys.Any() || _jobInfo.NumberOfLocationsGeocodedAsThreshold > 0)
			{
				// The interactive geocoder is offered only for service locations. This method
				// never sets the flag back to false; only GeocodeLocationsExecute does.
				if (_jobInfo.LocationsTypeGeocoded == "ServiceLocation")
				{
					ShowInteractiveGeocoder = true;
				}
			}

			ShowResults = true;
			NumberOfLocationsSuccessfullyGeocoded = _jobInfo.NumberofLocationsGeocoded;
			// The failed count is the number of failed location keys, not a separate counter.
			NumberOfLocationsFailedToGeocode = _jobInfo.FailedLocationEntityKeys.Count();
			NumberOfLocationsGeocodedAsThreshold = _jobInfo.NumberOfLocationsGeocodedAsThreshold;

			// Emptying the list disables GeocodeLocationsCommand until Populate supplies a new
			// selection.
			LocationsToGeocode.Clear();
		}

		/// <summary>
		/// Updates the UI with geocode job information
		/// </summary>
		private void UpdateUsingJobInfo()
		{
			// update progress bar view model
			double progressValue = (double)_jobInfo.PercentComplete;
			ProgressBarViewModel.ProgressValue = progressValue;

			// update the progress bar and the status bar
			_statusService.UpdateProgressForView(this, progressValue);
			
			// update the job stage
			switch (_jobInfo.JobStage)
			{
				case GeocodeLocationsJobStage.ProcessingLocations:
					JobStage = ProjectResources.GeocodeLocationsJobStageProcessingLocations;
					break;
				case GeocodeLocationsJobStage.GeocodingLocation:
					JobStage = ProjectResources.GeocodeLocationsJobStageGeocodeLocations;
					break;
				case GeocodeLocationsJobStage.ApplyingGeocodeToLocations:
					JobStage = ProjectResources.GeocodeLocationsJobStageApplyingGeocodeToLocations;
					break;
			}

			// If there is no finish time, the messages below show DateTime.MinValue. A present
			// time is converted from UTC to the region time zone.
			DateTime finishTime = DateTime.MinValue;

			if (_jobInfo.FinishTime != null)
			{
				finishTime = DateTimeTool.ConvertFromUtcToRegionTimeZone(_jobInfo.FinishTime.Value);
			}

			// update the status if the job is complete or failed
			if (_jobInfo.State == JobState.Completed)
			{
				string completeMessage = string.Format(ProjectResources.GeocodeLocationsJobComplete, finishTime);
				JobStage = completeMessage;
			}
			else if (_jobInfo.State == JobState.Error)
			{
				string failedMessage = string.Format(ProjectResources.GeocodeLocationsJobFailedMessage, finishTime);
				JobStage = failedMessage;
			}
			SetTitleWithProgress(progressValue);
		}

		/// <summary>
		/// Geocode the locations that are selected
		/// </summary>
		private void GeocodeLocationsExecute()
		{
			// if there was job information which could be containing grid data -- clear it
			if (_jobInfo != null)
			{
				_jobInfo = null;
				_jobEntityKey = null;
				ShowInteractiveGeocoder = false;
			}

			ShowResults = false;

			if (LocationsToGeocode.Any())
			{
				var request = new StartGeocodeLocationsJobRequest
				{
					regionContext = SingleRegionContext.Current,
					LocationEntityKeys = LocationsToGeocode.Select(loc => loc.EntityKey).ToArray(),
					SessionHeader = new SessionHeader { SessionGuid = _userSession.Guid }
				};

				try
				{
					// The returned key must be tracked before polling starts, because
					// HandleGeocodeJobInfoUpdated matches updates by it.
					StartGeocodeLocationsJobResponse response = _mappingService.StartGeocodeLocationsJob(request);
					_jobEntityKey = response.StartGeocodeLocationsJobResult;
					_geocodePollingService.StartPollingJob(_jobEntityKey.Value);
					IsGeocoding = true;
				}
				catch (Exception exception)
				{
					// A failed start is only logged by message. No user message is shown, and the
					// selection is kept.
					IsGeocoding = false;
					_logger.LogError(exception.Message);
				}
			}
		}

		/// <summary>
		/// Used to determine if the geocode locations command is enabled.
		/// </summary>
		/// <returns>True if command is enabled; false if not.</returns>
		private bool GeocodeLocationsCanExecute()
		{
			return LocationsToGeocode.Any();
		}
	}
}
