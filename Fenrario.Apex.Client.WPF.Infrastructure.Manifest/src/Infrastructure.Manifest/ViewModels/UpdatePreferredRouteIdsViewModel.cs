/*
 * Drives a dialog that previews and applies new preferred route identifiers for service locations.
 * Populate asks the service for one preview per location, built from routes or from stops, and
 * records the total. UpdateCommand sets State to Running and hands the previews and the Overwrite
 * flag to the service. Progress comes back through an event-aggregator event subscribed in the
 * constructor. Each report recounts successes and failures from the previews' Result values, moves
 * the progress bar, may switch State to Completed or Canceled, and is re-raised to local
 * listeners. The dialog cannot close while Running, and on dispose each preview whose Result is
 * Succeeded copies its new identifier onto its service location.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels {

    public class UpdatePreferredRouteIdsViewModel : BaseDialogViewModel
    {
        private readonly ICustomLogger _customLogger;
        private readonly IUpdatePreferredRouteIdsService _updatePreferredRouteIdsService;
        private readonly IEventAggregator _eventAggregator;
        private UpdatePreferredRouteIdsState _state;
        private int _serviceLocationsUpdated;
        private int _serviceLocationFailed;
        private int _serviceLocationTotal;
        private bool _overwrite;

        public UpdatePreferredRouteIdsViewModel(
            ICustomLogger customLogger,
            IUpdatePreferredRouteIdsService updatePreferredRouteIdsService,
            IEventAggregator eventAggregator,
            IProgressBarViewModel progressBarViewModel)
        {
            _customLogger = customLogger;
            _updatePreferredRouteIdsService = updatePreferredRouteIdsService;
            _eventAggregator = eventAggregator;
            // The handler reads the preview list, so Populate must run before any progress
            // arrives; OnDispose removes this subscription.
            _eventAggregator.GetEvent<UpdatePreferredRouteIdsProgressUpdatedEvent>().Subscribe(OnUpdatePreferredRouteIdsProgressUpdated);
            TitleInfo.Title = ProjectResources.UpdatePreferredRouteIdsMessageTitle;
            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            // The bar works on a 0 to 1 fraction, matching the Progress values reported by the
            // service, where exactly 1 is treated as finished by the progress handler.
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.ProgressMinimum = 0;
            CancelCommand = new DelegateCommandEx<object>(CancelExecute, CancelCanExecute, _customLogger, false);
            UpdateCommand = new DelegateCommandEx<object>(UpdateExecute, UpdateCanExecute, _customLogger, true);
        }

        /// <summary>
        /// The progress handler and OnDispose both read each entry's Result, so this must be the
        /// same list that UpdateExecute passes to the service.
        /// </summary>
        private List<UpdatePreferredRouteIdsPreview> _updatePreferredRouteIdsPreviews;

        public UpdatePreferredRouteIdsState State
        {
            get { return _state; }
            // Besides itself, the setter notifies the three read-only flags derived from State,
            // because the view cannot observe those flags changing in any other way.
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged();
                    OnPropertyChanged(() => IsRunning);
                    OnPropertyChanged(() => IsCompleted);
                    OnPropertyChanged(() => ShowLocationsUpdated);
                }
            }
        }

        public int ServiceLocationsUpdated
        {
            get { return _serviceLocationsUpdated; }
            set
            {
                if (_serviceLocationsUpdated != value)
                {
                    _serviceLocationsUpdated = value;
                    OnPropertyChanged();
                }
            }
        }

        public int ServiceLocationFailed
        {
            get { return _serviceLocationFailed; }
            set
            {
                if (_serviceLocationFailed != value)
                {
                    _serviceLocationFailed = value;
                    OnPropertyChanged();
                }
            }
        }

        public int ServiceLocationTotal
        {
            get { return _serviceLocationTotal; }
            set
            {
                if (_serviceLocationTotal != value)
                {
                    _serviceLocationTotal = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsCompleted
        {
            get { return State == UpdatePreferredRouteIdsState.Completed; }
        }

        public bool IsRunning
        {
            get { return State == UpdatePreferredRouteIdsState.Running; }
        }

        public bool ShowLocationsUpdated
        {
            // The counts appear once a run starts and stay visible after it completes or is
            // canceled; they are hidden in Ready and Error.
            get { return State == UpdatePreferredRouteIdsState.Running || State == UpdatePreferredRouteIdsState.Completed || State == UpdatePreferredRouteIdsState.Canceled; }
        }

        public bool Overwrite
        {
            get { return _overwrite; }
            set
            {
                if (_overwrite != value)
                {
                    _overwrite = value;
                    OnPropertyChanged();
                }
            }
        }

        public ObservableCollection<UpdatePreferredRouteIdsPreview> UpdatePreferredRouteIdsPreviews { get; set; }
        public IProgressBarViewModel ProgressBarViewModel { get; private set; }
        public ICommand UpdateCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public event EventHandler<ProgressEventArgs> UpdatePreferredRouteIdsProgressUpdated;

        public void Populate(List<Route> routes)
        {
            // The total is the number of previews returned; for example, 12 previews give a total
            // of 12, against which the updated and failed counts are measured.
            _updatePreferredRouteIdsPreviews = _updatePreferredRouteIdsService.CreateUpdatePreferredRouteIdsPreview(routes);
            ServiceLocationTotal = _updatePreferredRouteIdsPreviews.Count;
            // The observable collection is a new instance that holds the same preview objects as
            // the private list, so results set on either one are visible through both.
            UpdatePreferredRouteIdsPreviews = new ObservableCollection<UpdatePreferredRouteIdsPreview>(_updatePreferredRouteIdsPreviews);
        }

        public void Populate(List<ServiceableStop> stops)
        {
            // Behaves the same as the route overload, except that the previews are built from
            // stops.
            _updatePreferredRouteIdsPreviews = _updatePreferredRouteIdsService.CreateUpdatePreferredRouteIdsPreview(stops);
            ServiceLocationTotal = _updatePreferredRouteIdsPreviews.Count;
            UpdatePreferredRouteIdsPreviews = new ObservableCollection<UpdatePreferredRouteIdsPreview>(_updatePreferredRouteIdsPreviews);
        }

        #region BaseDialogViewModel Members

        protected override bool CanClose(object view)
        {
            // Closing is refused while a run is in progress; in every other state the base class
            // decides.
            return State != UpdatePreferredRouteIdsState.Running && base.CanClose(view);
        }

        #endregion

        #region BaseViewModel Members

        protected override void OnDispose()
        {
            base.OnDispose();
            // Only Succeeded previews are written back, so Invalid, Failed or untouched locations
            // keep their old identifier; the write-back happens only when the dialog is disposed.
            _updatePreferredRouteIdsPreviews.ForEach(x =>
            {
                if (x.Result == UpdatePreferredRouteIdsResult.Succeeded)
                {
                    x.ServiceLocation.PreferredRouteIdentifier = x.NewPreferredRouteId;
                }
            });
            _eventAggregator.GetEvent<UpdatePreferredRouteIdsProgressUpdatedEvent>().Unsubscribe(OnUpdatePreferredRouteIdsProgressUpdated);
        }

        private void OnUpdatePreferredRouteIdsProgressUpdated(UpdatePreferredRouteIdsProgressUpdatedEventArgs eventArgs)
        {
            ProgressBarViewModel.ProgressValue = eventArgs.Progress;
            // The counts are recomputed over the whole list on each report rather than
            // incremented; for example, 3 Succeeded, 1 Invalid and 1 Failed out of 10 give Updated
            // 3 and Failed 2.
            ServiceLocationsUpdated = _updatePreferredRouteIdsPreviews.Count(x => x.Result == UpdatePreferredRouteIdsResult.Succeeded);
            ServiceLocationFailed = _updatePreferredRouteIdsPreviews.Count(x => x.Result == UpdatePreferredRouteIdsResult.Invalid || x.Result == UpdatePreferredRouteIdsResult.Failed);
            // A progress of exactly 1 wins over the Canceled flag; a canceled report below 1 sets
            // Canceled; any other report leaves State unchanged.
            if (eventArgs.Progress == 1)
            {
                State = UpdatePreferredRouteIdsState.Completed;
            }
            else if (eventArgs.Canceled)
            {
                State = UpdatePreferredRouteIdsState.Canceled;
            }
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var eventHandle = UpdatePreferredRouteIdsProgressUpdated;
            eventHandle?.Invoke(this, new ProgressEventArgs
            {
                Progress = eventArgs.Progress
            });
        }

        #endregion

        #region Commands

        private bool UpdateCanExecute(object view)
        {
            // A run can start from Ready, be retried after Error, or be started again after
            // Canceled, but it cannot start while Running or after Completed.
            return State == UpdatePreferredRouteIdsState.Ready || State == UpdatePreferredRouteIdsState.Error || State == UpdatePreferredRouteIdsState.Canceled;
        }

        private void UpdateExecute(object view)
        {
            State = UpdatePreferredRouteIdsState.Running;
            _updatePreferredRouteIdsService.UpdatePreferredRouteIds(_updatePreferredRouteIdsPreviews, Overwrite);
        }

        private bool CancelCanExecute(object view)
        {
            return State == UpdatePreferredRouteIdsState.Running;
        }

        private void CancelExecute(object view)
        {
            // State returns to Ready before the service is asked to stop, so Update is enabled
            // again at once; a later report flagged Canceled may still move State to Canceled.
            State = UpdatePreferredRouteIdsState.Ready;
            _updatePreferredRouteIdsService.CancelUpdatePreferredRouteIds();
        }

        #endregion
        #region Nested Types

        /// <summary>
        /// Ready is the default value, so a new dialog starts with Update enabled and Cancel
        /// disabled.
        /// </summary>
        public enum UpdatePreferredRouteIdsState
        {
            Ready,
            Running,
            Completed,
            Canceled,
            Error
        }

        public class ProgressEventArgs : EventArgs
        {
            public double Progress { get; set; }
        }

        #endregion
    }
}
