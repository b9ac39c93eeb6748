namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.ServiceModel;
  using System.Windows.Input;
  using Microsoft.Practices.Prism.Events;
  using Fenrario.Apex.Client.Common.Core.Models;
  using Fenrario.Apex.Client.Common.Foundation.Interfaces;
  using Fenrario.Apex.Client.WPF.Foundation.Commands;
  using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
  using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
  using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
  using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
  using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
  using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
  using ServiceResources = Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources.ProjectResources;

  /// <summary>
  /// Encapsulates the properties and logic required to display the information for delete
  /// routes job and to start a new delete routes job.
  /// </summary>
  public class DeleteRoutesViewModel : BaseDialogViewModel
  {
    #region Public Nested Classes

    /// <summary>
    /// Encapsulates a failure to delete a route.
    /// </summary>
    /// <remarks>This does not use a tuple because XAML does not support binding to tuples.</remarks>
    public class DeleteRouteError
    {
      #region  Private Fields

      // Private read only fields
      private readonly Route _route;

      #endregion 

      /// <summary>
      /// Initializes a new instance of the <see cref="DeleteRoutesViewModel.DeleteRouteError"/> class.
      /// </summary>
      /// <param name="route">The <see cref="Route"/> that failed to delete.</param>
      /// <param name="error">A <see cref="string"/> describing the reason for the failure.</param>
      public DeleteRouteError(Route route, string error)
      {
        this._route = route;
        this.Error = error;
      }

      /// <summary>
      /// Gets a reference to the <see cref="Route"/>s that could not be deleted.
      /// </summary>
      public Route Route
      {
        get
        {
          return this._route;
        }
      }

      /// <summary>
      /// Gets the <see cref="string"/> for binding to view.
      /// </summary>
      public string RouteDisplay
      {
        get
        {
          return this._route.ToString();
        }
      }

      /// <summary>
      /// Gets the <see cref="string"/> describing why the <see cref="Route"/>s could not be deleted.
      /// </summary>
      public string Error { get; private set; }
    }

    #endregion

    #region Privarte Enums

    /// <summary>
    /// Closing is allowed in every state except Processing. Cancel is offered only while Processing
    /// and no cancel has been requested.
    /// </summary>
    private enum DeleteRoutesJobState
    {
      Ready = 0,
      Complete,
      Processing,
      Error,
      Canceled,
    }
    #endregion

    #region Private Static Fields

    // Private static fields
    private static readonly string EtaFormat = @"hh\:mm\:ss";

    #endregion

    #region Private Fileds

    // Private read-only fields
    private readonly IDeleteRoutesService _deleteRoutesService;
    private readonly IEventAggregator _eventAggregator;
    private readonly IApplicationStatusService _statusService;
    private readonly ICustomLogger _logger;

    // Private fields
    private DeleteRoutesJobInfo _jobInfo;
    private long? _jobEntityKey;
    private DeleteRoutesJobState _state;

    private bool _isCanceling;
    private bool _isProcessing;
    private bool _isComplete;

    private string _errorMessage;
    private string _statusMessage;
    private int _errorRoutes;
    private int _deletedRoutes;
    private int _totalRoutes;

    private bool _showErrorDetails;

    private bool _hasErrors;

    private Dictionary<long, Route> _routes;
    private List<DeleteRouteError> _deleteRouteErrors;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteRoutesViewModel"/> class.
    /// </summary>
    /// <param name="customLogger">A reference to the <see cref="ICustomLogger"/> to use.</param>
    /// <param name="progressBarViewModel">A reference to a <see cref="IProgressBarViewModel"/> to use.</param>
    /// <param name="statusService">A reference to the <see cref="IApplicationStatusService"/> to use.</param>
    /// <param name="deleteRoutesService">A reference to the <see cref="IDeleteRoutesService"/> to use.</param>
    /// <param name="eventAggregator">A reference to a <see cref="IEventAggregator"/>.</param>
    public DeleteRoutesViewModel(
      ICustomLogger customLogger,
      IProgressBarViewModel progressBarViewModel,
      IApplicationStatusService statusService,
      IDeleteRoutesService deleteRoutesService,
      IEventAggregator eventAggregator)
    {
      // Assign references
      this._deleteRoutesService = deleteRoutesService;
      this._eventAggregator = eventAggregator;
      this._statusService = statusService;
      this._logger = customLogger;

      // Progress runs from 0 to 1, so Complete sets 1, and the PercentComplete value written
      // during processing shares this range.
      this.ProgressBarViewModel = progressBarViewModel;
      this.ProgressBarViewModel.ProgressMinimum = 0;
      this.ProgressBarViewModel.ProgressMaximum = 1;
      this.ProgressBarViewModel.IsPercent = true;
      this.ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;

      this.TitleInfo.Title = ProjectResources.DeleteRoutesMessageTitle;

      // Removed again in OnDispose so updates stop reaching a disposed dialog.
      this._eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteRoutesJobInfo>>().Subscribe(this.HandleDeleteRoutesJobInfoUpdated);

      // References to delegates
      this.StartDeleteRoutesJob = new DelegateCommandEx<object>(this.DeleteRoutesExecute, this.DeleteRoutesCanExecute, this._logger);
      this.CancelJob = new DelegateCommandEx<object>(this.CancelJobExecute, this.CancelJobCanExecute, this._logger);

      // This command has no CanExecute. ToggleErrorDetailsExecute itself ignores the toggle when
      // there are no errors.
      this.ToggleErrorDetails = new DelegateCommandEx(this.ToggleErrorDetailsExecute);
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Gets and sets the command that starts the delete routes job.
    /// </summary>
    public ICommand StartDeleteRoutesJob { get; set; }

    /// <summary>
    /// Gets and sets the command that cancels the delete routes job.
    /// </summary>
    public ICommand CancelJob { get; set; }

    /// <summary>
    /// Gets and sets the command that toggles the display of the error details.
    /// </summary>
    public ICommand ToggleErrorDetails { get; set; }

    /// <summary>
    /// Gets and sets a reference to a <see cref="IProgressBarViewModel"/>.
    /// </summary>
    public IProgressBarViewModel ProgressBarViewModel { get; set; }

    /// <summary>
    /// Gets and sets a list of <see cref="Route"/> keyed by <see cref="DomainEntity"/> keys.
    /// </summary>
    public Dictionary<long, Route> Routes
    {
      get
      {
        return this._routes;
      }

      set
      {
        if (this._routes != value)
        {
          this._routes = value;

          this.OnPropertyChanged("Routes");
        }
      }
    }

    /// <summary>
    /// Gets the total number of routes.
    /// </summary>
    public int TotalRoutes
    {
      get
      {
        return this._totalRoutes;
      }

      set
      {
        if (this._totalRoutes != value)
        {
          this._totalRoutes = value;

          this.OnPropertyChanged("TotalRoutes");
        }
      }
    }

    /// <summary>
    /// Gets the number of <see cref="Route"/> that have were successfully deleted.
    /// </summary>
    public int DeletedRoutes
    {
      get
      {
        return this._deletedRoutes;
      }

      set
      {
        if (this._deletedRoutes != value)
        {
          this._deletedRoutes = value;

          this.OnPropertyChanged("DeletedRoutes");
        }
      }
    }

    /// <summary>
    /// Gets the number of <see cref="Route"/> that were not deleted.
    /// </summary>
    public int ErrorRoutes
    {
      get
      {
        return this._errorRoutes;
      }

      set
      {
        if (this._errorRoutes != value)
        {
          this._errorRoutes = value;

          this.OnPropertyChanged("ErrorRoutes");
        }
      }
    }

    /// <summary>
    /// Gets a <see cref="List{T1}"/> of reasons for the failures.
    /// </summary>
    public List<DeleteRouteError> DeleteRouteErrors
    {
      get
      {
        return this._deleteRouteErrors;
      }

      set
      {
        if (this._deleteRouteErrors != value)
        {
          this._deleteRouteErrors = value;

          this.OnPropertyChanged("DeleteRouteErrors");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether the canceling is in process.
    /// </summary>
    public bool IsCanceling
    {
      get
      {
        return this._isCanceling;
      }

      set
      {
        if (this._isCanceling != value)
        {
          this._isCanceling = value;

          this.OnPropertyChanged("IsCanceling");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether we are currently processing the job.
    /// </summary>
    public bool IsProcessing
    {
      get
      {
        return this._isProcessing;
      }

      set
      {
        if (this._isProcessing != value)
        {
          this._isProcessing = value;

          this.OnPropertyChanged("IsProcessing");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether the job is completed.
    /// </summary>
    public bool IsComplete
    {
      get
      {
        return this._isComplete;
      }

      set
      {
        if (this._isComplete != value)
        {
          this._isComplete = value;

          this.OnPropertyChanged("IsComplete");
        }
      }
    }
    
    /// <summary>
    /// Gets and sets the status message for the window.
    /// </summary>
    public string StatusMessage
    {
      get
      {
        return this._statusMessage;
      }

      set
      {
        if (this._statusMessage != value)
        {
          this._statusMessage = value;

          this.OnPropertyChanged("StatusMessage");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether there are routes that could not be deleted.
    /// </summary>
    public bool HasErrors
    {
      get
      {
        return this._hasErrors;
      }

      set
      {
        if (this._hasErrors != value)
        {
          this._hasErrors = value;
          this.OnPropertyChanged("HasErrors");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether to display the error details.
    /// </summary>
    public bool ShowErrorDetails
    {
      get
      {
        return this._showErrorDetails;
      }

      set
      {
        if (this._showErrorDetails != value)
        {
          this._showErrorDetails = value;

          this.OnPropertyChanged("ShowErrorDetails");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether the window can be closed in the current state.
    /// </summary>
    public bool ShowClose
    {
      get
      {
        // CanClose relies on this, so the dialog cannot be closed while a job is processing.
        return this.State == DeleteRoutesJobState.Ready
          || this.State == DeleteRoutesJobState.Complete
          || this.State == DeleteRoutesJobState.Error
          || this.State == DeleteRoutesJobState.Canceled;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the running job can be canceled.
    /// </summary>
    public bool ShowCancel
    {
      get
      {
        // Hidden once a cancel is requested so the service is not asked to cancel twice.
        return this.State == DeleteRoutesJobState.Processing && !this.IsCanceling;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Populates the <see cref="DeleteRoutesViewModel.Routes"/>.
    /// </summary>
    /// <param name="routes">A <see cref="List{T1}"/> of <see cref="Route"/> to populate with.</param>
    public void Populate(List<Route> routes)
    {
      // ToDictionary throws on a duplicate EntityKey, so routes must have distinct keys. These
      // keys become the RouteKeys sent to the job and the lookups used when results arrive.
      this.Routes = routes.ToDictionary((Route r) => r.EntityKey);
      // The counters and error display are reset here, but State is not.
      this.TotalRoutes = this.Routes.Count;
      this.DeletedRoutes = 0;
      this.ErrorRoutes = 0;
      this.HasErrors = false;
      this.ShowErrorDetails = false;
      this.StatusMessage = DeleteRoutesView.StateReadyCaption;
    }

    /// <summary>
    /// This method is used by derived objects to perform clean up.
    /// </summary>
    protected override void OnDispose()
    {
      base.OnDispose();

      this._eventAggregator.GetEvent<EntitiesUpdatedEvent<DeleteRoutesJobInfo>>().Unsubscribe(this.HandleDeleteRoutesJobInfoUpdated);
    }

    /// <summary>
    /// Prepares the window to be closed.
    /// </summary>
    /// <param name="dialogView">The <see cref="DeleteRoutesView"/> to close.</param>
    /// <returns>True if the window can be closed.</returns>
    protected override bool CanClose(object dialogView)
    {
      return this.ShowClose && base.CanClose(dialogView);
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Checks to see if we can delete routes.
    /// </summary>
    /// <param name="view">Not used.</param>
    /// <returns>True if we can complete the process.</returns>
    private bool DeleteRoutesCanExecute(object view)
    {
      return this.Validate().IsValid;
    }

    /// <summary>
    /// Start a job to perform route deletions.
    /// </summary>
    /// <param name="view">The <see cref="DeleteRoutesView"/> using this procedure.</param>
    private void DeleteRoutesExecute(object view)
    {
      // Dropping the previous key means updates from an earlier job no longer match the filter in
      // HandleDeleteRoutesJobInfoUpdated.
      if (this._jobInfo != null)
      {
        this._jobInfo = null;
        this._jobEntityKey = null;
      }

      DeleteRoutesJobParameters parameters =
        this.GetDeleteRoutesParameters();

      try
      {
        // A returned key means a job was started. It stays null if the call faults.
        this._jobEntityKey = this._deleteRoutesService.DeleteRoutes(parameters);
      }
      catch (FaultException<TransferErrorCode> faultException)
      {
        // Only a NoDailyRoutes fault supplies the message shown in the Error state. Other
        // TransferErrorCode faults fall back to the generic text unless _errorMessage was already
        // set. Other exception types are not caught here.
        if (faultException.Detail.Status == ErrorCode.NoDailyRoutes)
        {
          this._errorMessage = faultException.Message;
        }

        this._jobEntityKey = null;
      }

      // Set after the key is known. Entering Processing starts the status-bar progress for this
      // view.
      this.State = this._jobEntityKey == null ? DeleteRoutesJobState.Error : DeleteRoutesJobState.Processing;

      if(this._jobEntityKey != null)
      {
        // Published only for a started job. It is paired with DailyRoutingJobCompletedEvent, which
        // the handler publishes on Completed, Error and Cancelled.
        this._eventAggregator.GetEvent<DailyRoutingJobStartedEvent>().Publish(this._jobEntityKey.Value);
      }
    }

    /// <summary>
    /// Gets the settings for the delete routes job.
    /// </summary>
    /// <returns>A <see cref="DeleteRoutesJobParameters"/> instance.</returns>
    private DeleteRoutesJobParameters GetDeleteRoutesParameters()
    {
      return new DeleteRoutesJobParameters
      {
        RouteKeys = this.Routes.Keys.ToArray()
      };
    }

    /// <summary>
    /// Check to see if show execute the delegate command.
    /// </summary>
    /// <param name="view">The <see cref="DeleteRoutesView"/> being closed.</param>
    private bool CancelJobCanExecute(object view)
    {
      return this.ShowCancel;
    }

    /// <summary>
    /// Attempts to cancel the job.
    /// </summary>
    /// <param name="view">The <see cref="DeleteRoutesView"/> that started the call.</param>
    private void CancelJobExecute(object view)
    {
      // The state stays Processing until the job itself reports Cancelled. IsCanceling makes
      // CancelJobCanExecute false in the meantime.
      this._deleteRoutesService.CancelJob(this._jobEntityKey);
      this.IsCanceling = true;
    }

    /// <summary>
    /// Expands to the extent to which route details were not able to be deleted.
    /// </summary>
    private void ToggleErrorDetailsExecute()
    {
      if (this.HasErrors)
      {
        this.ShowErrorDetails = !this.ShowErrorDetails;
      }
    }

    private void OnStateChanged()
    {
      // ShowClose and ShowCancel are computed from State, so their changes must be raised
      // explicitly after every State assignment.
      this.OnPropertyChanged(nameof(this.ShowClose));
      this.OnPropertyChanged(nameof(this.ShowCancel));
    }

    /// <summary>
    /// Gets and sets the state of the job.
    /// </summary>
    private DeleteRoutesJobState State
    {
      get
      {
        return this._state;
      }

      // There is no equality check, so every assignment reruns its case and the status-service
      // calls. Each Created or Running update re-enters Processing and calls StartProgressForView
      // again.
      set
      {
        this._state = value;

        switch (this._state)
        {
          case DeleteRoutesJobState.Ready:
            this.IsProcessing = false;
            this.IsComplete = false;
            this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
            this.ProgressBarViewModel.ProgressValue = 0;
            this._statusService.EndProgressForView(this);
            this._statusService.ChangeStatusForView(this, string.Empty);
            break;

          case DeleteRoutesJobState.Processing:
            this.IsProcessing = true;
            this.IsComplete = false;
            this.StatusMessage = DeleteRoutesView.StateProcessingCaption;
            this._statusService.StartProgressForView(this, false, 0, 1, false);
            this._statusService.ChangeStatusForView(this, this.StatusMessage);
            break;

          case DeleteRoutesJobState.Complete:
            this.IsProcessing = false;
            this.IsComplete = true;
            this.StatusMessage = DeleteRoutesView.StateCompleteCaption;
            this.ProgressBarViewModel.IsProgressBarIndeterminate = false;
            this.ProgressBarViewModel.ProgressValue = 1;
            this._statusService.EndProgressForView(this);
            this._statusService.ChangeStatusForView(this, this.StatusMessage);
            break;

          case DeleteRoutesJobState.Error:
            this.IsProcessing = false;
            // Error and Canceled also clear IsBusy. Complete and Ready leave it unchanged.
            this.IsBusy = false;

            // _errorMessage comes from a NoDailyRoutes fault or from the job's FailureReason.
            // Without either, the generic error text is shown.
            if (this._errorMessage != null)
            {
              this.StatusMessage = $"{ServiceResources.Error}: {this._errorMessage}";
            }
            else
            {
              this.StatusMessage = $"{ServiceResources.Error}: {ServiceResources.AnUnexpectedErrorHasOccurredError}";
            }

            this._logger.LogError(
              this.StatusMessage,
              assert: false);
            this._statusService.EndProgressForView(this);
            this._statusService.ChangeStatusForView(this, this.StatusMessage);
            break;

          case DeleteRoutesJobState.Canceled:
            this.IsCanceling = false;
            this.IsProcessing = false;
            this.IsBusy = false;
            this.StatusMessage = DeleteRoutesView.StateCanceledCaption;
            this._statusService.EndProgressForView(this);
            this._statusService.ChangeStatusForView(this, DeleteRoutesView.StateCanceledCaption);
            break;
        }

        this.OnStateChanged();
      }
    }

    /// <summary>
    /// Handles updates of the delete routes jobs and refreshes the progress and results.
    /// </summary>
    /// <param name="jobs">The updated <see cref="DeleteRoutesJobInfo"/> instances.</param>
    private void HandleDeleteRoutesJobInfoUpdated(List<DeleteRoutesJobInfo> jobs)
    {
      // Only updates for the job this dialog started are used. While _jobEntityKey is null, no job
      // matches.
      foreach (DeleteRoutesJobInfo job in jobs.Where(j => j.EntityKey == this._jobEntityKey))
      {
        this._jobInfo = job;

        var errors = new List<DeleteRouteError>();
        List<Route> deletedRoutes;

        // Each localized reason becomes its own row, so a route that failed for two reasons is
        // listed twice. Every RouteEntityKey must be in Routes, otherwise the indexer throws.
        foreach (DeleteRouteDetail failure in this._jobInfo.Result.Details.Where(d => !d.Success))
        {
          foreach (string reason in failure.LocalizedReasons)
          {
            errors.Add(new DeleteRouteError(this.Routes[failure.RouteEntityKey], reason));
          }
        }

        this.DeleteRouteErrors = errors.ToList();

        // The count comes from the job result, not from the number of error rows built above.
        this.ErrorRoutes = this._jobInfo.Result.RoutesFailed;
        this.HasErrors = this.ErrorRoutes > 0;

        deletedRoutes = this._jobInfo.Result.Details.Where(d => d.Success).Select(success => this.Routes[success.RouteEntityKey]).ToList();

        // Example: RoutesProcessed 40 and RoutesFailed 3 give 37 deleted routes.
        this.DeletedRoutes = this._jobInfo.Result.RoutesProcessed - this._jobInfo.Result.RoutesFailed;

        // Each terminal state returns after the first matching job, so later entries in the same
        // batch are not handled.
        if (this._jobInfo.State == JobState.Completed)
        {
          if(this.IsCanceling)
          {
            this.IsCanceling = false;
          }

          this.State = DeleteRoutesJobState.Complete;
          // Completed and Cancelled both publish the routes reported as deleted, because a
          // cancelled job may already have deleted some. Error publishes none.
          this._eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Publish(deletedRoutes);
          this._eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Publish(this._jobEntityKey.Value);
          return;
        }
        else if (this._jobInfo.State == JobState.Error)
        {
          if(this.IsCanceling)
          {
            this.IsCanceling = false;
          }

          // Must be assigned before State, because the Error case reads it to build the status
          // message.
          this._errorMessage = this._jobInfo.FailureReason.ToLocalizedString();
          this.State = DeleteRoutesJobState.Error;
          this._eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Publish(this._jobEntityKey.Value);
          return;
        }
        else if(this._jobInfo.State == JobState.Cancelled)
        {
          this.State = DeleteRoutesJobState.Canceled;
          this.IsCanceling = false;
          this._eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Publish(deletedRoutes);
          this._eventAggregator.GetEvent<DailyRoutingJobCompletedEvent>().Publish(this._jobEntityKey.Value);
          return;
        }
        else if (this._jobInfo.State == JobState.Created || this._jobInfo.State == JobState.Running)
        {
          this.State = DeleteRoutesJobState.Processing;

          TimeSpan? eta = this._jobInfo.Result.EstimatedTimeRemaining;

          if (eta != null)
          {
            // Example: 1 h 5 min 9 s shows as "01:05:09". The colons are escaped because they are
            // literals in a custom TimeSpan format, and "hh" shows only the hours component, so
            // whole days are dropped.
            this.StatusMessage = string.Format(DeleteRoutesView.RemainingCaption, eta.Value.ToString(EtaFormat));
          }

          // The same value drives both the dialog's bar and the application status bar.
          this.ProgressBarViewModel.ProgressValue = this._jobInfo.Result.PercentComplete;
          this._statusService.UpdateProgressForView(this, this._jobInfo.Result.PercentComplete);
        }
      }
    }

    #endregion
  }
}
