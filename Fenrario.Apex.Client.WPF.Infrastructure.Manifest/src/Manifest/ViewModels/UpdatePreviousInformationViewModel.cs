using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RecurringOrder = Fenrario.Apex.Client.Common.Core.Models.RecurringOrder;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  /// <summary>
  /// View Model for Update Previous Information dialog
  /// </summary>
  public class UpdatePreviousInformationViewModel : BaseDialogViewModel
  {
    private readonly ICustomLogger _customLogger;
    private readonly IEventAggregator _eventAggregator;
    private readonly IRecurringOrderBatchUpdateService _recurringOrderBatchUpdateDataService;
    private readonly IUnityContainer _container;
    private bool _isCancelling;
    private bool _isRunning;
    private long? _jobEntityKey;
    private UpdatePreviousInformationJobState _state;

    private bool _updatePreviousTerritory;
    private bool _updatePreviousOrigin;
    private bool _updatePreviousWeeksAndDays;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdatePreviousInformationViewModel" /> class.
    /// </summary>
    public UpdatePreviousInformationViewModel(ICustomLogger customLogger, IEventAggregator eventAggregator, IProgressBarViewModel progressBarViewModel, IRecurringOrderBatchUpdateService recurringOrderBatchUpdateDataService, IUnityContainer container)
    {
      _customLogger = customLogger;
      _customLogger.SetLoggerName(GetType());

      _eventAggregator = eventAggregator;
      _recurringOrderBatchUpdateDataService = recurringOrderBatchUpdateDataService;
      _container = container;

      // Job progress arrives through this event on the shared aggregator. OnDispose removes the
      // subscription.
      _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdatePreviousDaysAndWeeksJobInfo>>().Subscribe(OnJobInfoUpdated);

      ProgressBarViewModel = progressBarViewModel;
      ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
      ProgressBarViewModel.IsPercent = true;
      // The range is 0 to 1, so ProgressValue is a fraction shown as a percentage: 0.25 displays
      // as 25%, and 1 is complete.
      ProgressBarViewModel.ProgressMaximum = 1;
      ProgressBarViewModel.ProgressMinimum = 0;

      TitleInfo.Title = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.UpdatePreviousInformationView.DialogTitle;

      CancelCommand = new DelegateCommandEx<object>(CancelExecute, CancelCanExecute, customLogger, true);
      UpdateCommand = new DelegateCommandEx<object>(UpdateExecute, UpdateCanExecute, customLogger, true);
    }

    private enum UpdatePreviousInformationJobState
    {
      /// <summary>
      /// Job is Ready to start.
      /// </summary>
      Ready = 0,
      /// <summary>
      /// Job is Running.
      /// </summary>
      Running = 1,
      /// <summary>
      /// Job is Completed.
      /// </summary>
      Completed = 2,
      /// <summary>
      /// Job is Cancelled.
      /// </summary>
      Cancelled = 3,
      /// <summary>
      /// Job is in Error.
      /// </summary>
      Error = 4
    }
    /// <summary>
    /// Gets or sets a value indicating whether to update previous territory.
    /// </summary>
    /// <value>
    /// <c>true</c> if [update previous territory]; otherwise, <c>false</c>.
    /// </value>
    public bool UpdatePreviousTerritory
    {
      get { return _updatePreviousTerritory; }
      set
      {
        if (_updatePreviousTerritory != value)
        {
          _updatePreviousTerritory = value;
          OnPropertyChanged("UpdatePreviousTerritory");
        }
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether to update previous origin.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [update previous origin]; otherwise, <c>false</c>.
    /// </value>
    public bool UpdatePreviousOrigin
    {
      get { return _updatePreviousOrigin; }
      set
      {
        if (_updatePreviousOrigin != value)
        {
          _updatePreviousOrigin = value;
          OnPropertyChanged("UpdatePreviousOrigin");
        }
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether to update previous weeks and days.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [update previous weeks and days]; otherwise, <c>false</c>.
    /// </value>
    public bool UpdatePreviousWeeksAndDays
    {
      get { return _updatePreviousWeeksAndDays; }
      set
      {
        if (_updatePreviousWeeksAndDays != value)
        {
          _updatePreviousWeeksAndDays = value;
          OnPropertyChanged("UpdatePreviousWeeksAndDays");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is check box enabled.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is check box enabled; otherwise, <c>false</c>.
    /// </value>
    public bool IsCheckBoxEnabled
    {
      get { return !_isRunning; }
    }

    /// <summary>
    /// Gets a list of selected territories.
    /// </summary>
    /// <value>
    /// The territories.
    /// </value>
    public List<Territory> Territories { get; private set; }

    /// <summary>
    /// Gets the progress bar view model.
    /// </summary>
    /// <value>
    /// The progress bar view model.
    /// </value>
    public IProgressBarViewModel ProgressBarViewModel { get; private set; }

    /// <summary>
    /// Gets or sets the update command.
    /// </summary>
    /// <value>
    /// The update command.
    /// </value>
    public ICommand UpdateCommand { get; set; }

    /// <summary>
    /// Gets or sets the cancel command.
    /// </summary>
    /// <value>
    /// The cancel command.
    /// </value>
    public ICommand CancelCommand { get; set; }

    /// <summary>
    /// Populates the specified territories.
    /// </summary>
    /// <param name="territories">The territories.</param>
    public void Populate(List<Territory> territories)
    {
      Territories = territories;

      SetState(UpdatePreviousInformationJobState.Ready);
    }

    /// <summary>
    /// Determines whether this instance can close the specified dialog view.
    /// </summary>
    /// <param name="dialogView">The dialog view.</param>
    protected override bool CanClose(object dialogView)
    {
      // The dialog cannot be closed while a job is running.
      return !_isRunning && base.CanClose(dialogView);
    }

    /// <summary>
    /// Called when [dispose].
    /// </summary>
    protected override void OnDispose()
    {
      base.OnDispose();

      _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdatePreviousDaysAndWeeksJobInfo>>().Unsubscribe(OnJobInfoUpdated);
    }

    private bool CancelCanExecute(object view)
    {
      // Cancel is only offered while a job runs and no cancel is already pending.
      return !_isCancelling && _isRunning;
    }

    private void CancelExecute(object view)
    {
      // The Cancelled state is set at once, without waiting for the job to report it. Its
      // _isCancelling flag makes later Completed, Cancelled or Error updates be ignored until
      // Populate or a Running update clears it.
      _recurringOrderBatchUpdateDataService.CancelJob(_jobEntityKey);

      ProgressBarViewModel.ProgressValue = 0;

      SetState(UpdatePreviousInformationJobState.Cancelled);
    }

    private void OnJobInfoUpdated(List<UpdatePreviousDaysAndWeeksJobInfo> jobInfos)
    {
      foreach (UpdatePreviousDaysAndWeeksJobInfo jobInfo in jobInfos)
      {
        // Created and Running are both shown as Running. They are applied even after a cancel,
        // which puts the dialog back into Running.
        if (jobInfo.State == JobState.Created || jobInfo.State == JobState.Running)
        {
          ProgressBarViewModel.ProgressValue = jobInfo.PercentComplete;
          SetState(UpdatePreviousInformationJobState.Running);
        }
        else if (_isCancelling == false)
        {
          // The first terminal state returns, so later entries in the same batch are not examined.
          if (jobInfo.State == JobState.Completed)
          {
            ProgressBarViewModel.ProgressValue = 1;
            SetState(UpdatePreviousInformationJobState.Completed);
            // Forces WPF to re-evaluate CanExecute on the commands, because the state changed from
            // an event handler rather than from user input.
            CommandManager.InvalidateRequerySuggested();
            // Refresh loaded data in the data store.
            var territoryDataStore = _container.Resolve<ITerritoryDataStore>() as TerritoryDataStore;
            territoryDataStore.RefreshTree();
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
              PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
            }
            return;
          }

          if (jobInfo.State == JobState.Cancelled)
          {
            ProgressBarViewModel.ProgressValue = 0;
            SetState(UpdatePreviousInformationJobState.Cancelled);
            CommandManager.InvalidateRequerySuggested();
            return;
          }

          if (jobInfo.State == JobState.Error)
          {
            ProgressBarViewModel.ProgressValue = 0;
            SetState(UpdatePreviousInformationJobState.Error);
            CommandManager.InvalidateRequerySuggested();
            return;
          }
        }
      }
    }

    /// <summary>
    /// Only Running sets _isRunning, and only Cancelled sets _isCancelling. IsCheckBoxEnabled is
    /// raised on every call.
    /// </summary>
    private void SetState(UpdatePreviousInformationJobState state)
    {
      _state = state;
      switch (_state)
      {
        case UpdatePreviousInformationJobState.Ready:
          _isCancelling = false;
          _isRunning = false;
          break;
        case UpdatePreviousInformationJobState.Running:
          _isCancelling = false;
          _isRunning = true;
          break;
        case UpdatePreviousInformationJobState.Completed:
          _isCancelling = false;
          _isRunning = false;
          break;
        case UpdatePreviousInformationJobState.Cancelled:
          _isCancelling = true;
          _isRunning = false;
          break;
        case UpdatePreviousInformationJobState.Error:
          _isCancelling = false;
          _isRunning = false;
          break;
      }

      OnPropertyChanged("IsCheckBoxEnabled");
    }

    private bool UpdateCanExecute(object view)
    {
      // At least one option must be ticked, and no job may be running.
      return ((UpdatePreviousWeeksAndDays || UpdatePreviousTerritory || UpdatePreviousOrigin) && !_isRunning);
    }

    private void UpdateExecute(object view)
    {
      var ros = new List<RecurringOrder>();

      // Values are copied onto the client-side order objects before the batch is sent. The
      // territory's Identifier becomes PreviousTerritoryIds, and its origin depot's Identifier
      // becomes PreviousOriginId.
      foreach (var loopTerritory in Territories)
      {
        foreach (var loopRecurringOrder in loopTerritory.RecurringOrders)
        {
          if (UpdatePreviousWeeksAndDays == true)
          {
            loopRecurringOrder.PreviousDays = loopRecurringOrder.DeliveryDays;
            loopRecurringOrder.PreviousDeliveryWeeks = loopRecurringOrder.DeliveryWeeksString;
          }

          if (UpdatePreviousTerritory == true)
          {
            loopRecurringOrder.PreviousTerritoryIds = loopTerritory.Identifier;
          }

          if (this.UpdatePreviousOrigin == true)
          {
            loopRecurringOrder.PreviousOriginId = loopTerritory.OriginDepot.Identifier;
          }
        }
      }

      // Every order of every territory is sent, whichever options are ticked.
      ros.AddRange(Territories.SelectMany(t => t.RecurringOrders).ToList());

      // With no orders, the request is only logged and no job is started.
      if (ros.Count < 1)
      {
        _customLogger.LogInfo(string.Format("UpdatePreviousInformation found no orders to execute on session {0} for territories:{1}", Territories.First().RoutingSession, string.Join(",", Territories.Select(t => t.Identifier))));
        return;
      }

      // The service call runs off the UI thread. The returned key is what CancelExecute passes to
      // CancelJob.
      ThreadHelper.RunInBackground(() =>
      {
        SetState(UpdatePreviousInformationJobState.Running);

        _jobEntityKey = _recurringOrderBatchUpdateDataService.UpdatePreviousInformation(ros);
      }, false);
    }
  }
}
