/*
 * Dialog view model that previews and runs a delivery-day update for a list of recurring orders.
 * Populate asks the update service for a preview entry per location. UpdateCommand starts the
 * service on those entries, and progress comes back through an event-aggregator event. That event
 * handler advances the progress bar, recounts succeeded and failed entries, moves State to
 * Completed or Canceled, and re-raises the progress locally. State controls which commands are
 * enabled and blocks closing while an update runs. Succeeded new delivery days are copied onto the
 * locations only when the dialog is disposed.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using static Fenrario.Apex.Client.WPF.Infrastructure.Services.UpdateDeliveryDaysService;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class UpdateDeliveryDaysViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// Lifecycle of one update run. Running blocks closing and enables Cancel; Ready, Error and
        /// Canceled allow a new run.
        /// </summary>
        public enum UpdateDeliveryDaysState { Ready, Running, Completed, Canceled, Error };

        /// <summary>
        /// Payload of the local progress event; Progress is on the same 0.0 to 1.0 scale as the
        /// aggregated event.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            public double Progress { get; set; }
        }

        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Preview entries built by Populate; the service writes each entry's Result. It stays null
        /// until Populate runs, and OnDispose and the progress handler dereference it, so Populate
        /// must be called first.
        /// </summary>
        private System.Collections.Generic.List<UpdateLocationDeliveryDaysPreview> _updateLocationsDeliveryDaysPreview;
        private IUpdateDeliveryDaysService _updateDeliveryDaysService;
        private readonly IPlanningSessionDataService _planningSessionDataService;
        private int _locationsFailedCount;
        private int _locationsSucceededCount;
        private int _updateLocationDeliveryDaysPreviewCount;
        /// <summary>
        /// Raised at the end of every aggregated progress update, after the counts and State have
        /// been refreshed.
        /// </summary>
        public event EventHandler<ProgressEventArgs> UpdateDeliveryDaysProgressUpdated;
        private UpdateDeliveryDaysState _state;
        private readonly CustomerLicenseInfoService _customerLicenseInfoService;

        public int UpdateLocationDeliveryDaysPreviewCount
        {
            get
            {
                return _updateLocationDeliveryDaysPreviewCount;
            }
            set
            {
                // Change notification is sent only when the value changes; the two count setters
                // below follow the same pattern.
                if (_updateLocationDeliveryDaysPreviewCount != value)
                {
                    _updateLocationDeliveryDaysPreviewCount = value;
                    OnPropertyChanged("UpdateLocationDeliveryDaysPreviewCount");
                }
            }
        }

        public int LocationsSucceededCount
        {
            get
            {
                return _locationsSucceededCount;
            }
            set
            {
                if (_locationsSucceededCount != value)
                {
                    _locationsSucceededCount = value;
                    OnPropertyChanged("LocationsSucceededCount");
                }
            }
        }

        public int LocationsFailedCount
        {
            get
            {
                return _locationsFailedCount;
            }
            set
            {
                if (_locationsFailedCount != value)
                {
                    _locationsFailedCount = value;
                    OnPropertyChanged("LocationsFailedCount");
                }
            }
        }

        public bool IsCompleted
        {
            get
            {
                return State == UpdateDeliveryDaysState.Completed;
            }
        }

        public bool IsRunning
        {
            get
            {
                return State == UpdateDeliveryDaysState.Running;
            }
        }

        /// <summary>
        /// Compares vehicles in use with licensed planning vehicles using a strict less-than. For
        /// example, 10 used of 10 licensed gives false, which disables UpdateCommand.
        /// </summary>
        public bool IsTerritoriesBelowLicensedVehicles
        {
            get
            {
                long territoryVehiclesUsed = _customerLicenseInfoService.GetUsedPlanningVehicles();
                long customerLicensedVehicles = _customerLicenseInfoService.GetLicensedPlanningVehicles();

                return territoryVehiclesUsed < customerLicensedVehicles;
            }
        }

        public bool IsNotTerritoriesBelowLicensedVehicles
        {
            get
            {
                return !IsTerritoriesBelowLicensedVehicles;
            }
        }

        public bool ShowLocationsUpdated
        {
            get
            {
                // The succeeded and failed counts are shown only once a run has started, including
                // after it is canceled.
                return State == UpdateDeliveryDaysState.Running || State == UpdateDeliveryDaysState.Completed || State == UpdateDeliveryDaysState.Canceled;
            }
        }

        /// <summary>
        /// Replaced as a whole by Populate. The auto setter raises no change notification, which is
        /// why Populate raises it by hand.
        /// </summary>
        public ObservableCollection<UpdateLocationDeliveryDaysPreview> UpdateLocationsDeliveryDaysPreview { get; set; }

        public IProgressBarViewModel ProgressBarViewModel { get; private set; }
        public ICommand UpdateCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public UpdateDeliveryDaysState State
        {
            get
            {
                return _state;
            }
            set
            {
                // IsRunning, IsCompleted and ShowLocationsUpdated are computed from State, so
                // their notifications are raised here together with State's.
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                    OnPropertyChanged("IsRunning");
                    OnPropertyChanged("IsCompleted");
                    OnPropertyChanged("ShowLocationsUpdated");
                }
            }
        }

        public UpdateDeliveryDaysViewModel(
            ICustomLogger customLogger,
            IEventAggregator eventAggregator,
            IProgressBarViewModel progressBarViewModel,
            IUpdateDeliveryDaysService updateDeliveryDaysService,
            IPlanningSessionDataService planningSessionDataService,
            CustomerLicenseInfoService customerLicenseInfoService)
        {
            _eventAggregator = eventAggregator;
            _updateDeliveryDaysService = updateDeliveryDaysService;
            _planningSessionDataService = planningSessionDataService;
            _customerLicenseInfoService = customerLicenseInfoService;
            ProgressBarViewModel = progressBarViewModel;
            // The service reports progress as a fraction, so the bar runs from 0.0 to 1.0 and is
            // displayed as a percentage.
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMinimum = 0.0;
            ProgressBarViewModel.ProgressMaximum = 1.0;
            TitleInfo.Title = UpdateDeliveryDaysView.DialogTitle;
            UpdateCommand = new DelegateCommandEx<object>(UpdateExecute, UpdateCanExecute, customLogger, true);
            CancelCommand = new DelegateCommandEx<object>(CancelExecute, CancelCanExecute, customLogger, true);
            // The subscription is removed in OnDispose.
            _eventAggregator.GetEvent<UpdateDeliveryDaysProgressUpdatedEvent>().Subscribe(OnUpdateDeliveryDaysProgressUpdated);
        }

        public void Populate(System.Collections.Generic.List<RecurringOrder> recurringOrders)
        {
            // The service builds one preview entry per affected location from the orders. The list
            // is kept for running the update and for counting results.
            _updateLocationsDeliveryDaysPreview = _updateDeliveryDaysService.CreateUpdateDeliveryDaysPreview(recurringOrders);
            UpdateLocationDeliveryDaysPreviewCount = _updateLocationsDeliveryDaysPreview.Count;
            // The observable collection is a copy of the preview list made at this moment; later
            // runs change the entries' Result but do not add or remove items.
            UpdateLocationsDeliveryDaysPreview = new ObservableCollection<UpdateLocationDeliveryDaysPreview>(_updateLocationsDeliveryDaysPreview);
            OnPropertyChanged("UpdateLocationsDeliveryDaysPreview");
        }

        protected override bool CanClose(object dialogView)
        {
            // A running update keeps the dialog open; the base class can still refuse closing in
            // other states.
            return State != UpdateDeliveryDaysState.Running && base.CanClose(dialogView);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // Only Succeeded entries copy NewDeliveryDays onto their Location. Failed entries and
            // entries that never ran keep their old days. Because this happens at dispose, an
            // update that ran and was then canceled still applies whatever had already succeeded.
            _updateLocationsDeliveryDaysPreview.ForEach(lu =>
            {
                if (lu.Result == UpdateLocationDeliveryDaysResult.Succeeded)
                {
                    lu.Location.DeliveryDays = lu.NewDeliveryDays;
                }
            });
            _eventAggregator.GetEvent<UpdateDeliveryDaysProgressUpdatedEvent>().Unsubscribe(OnUpdateDeliveryDaysProgressUpdated);
        }

        void OnUpdateDeliveryDaysProgressUpdated(UpdateDeliveryDaysProgressUpdatedEventArgs eventArgs)
        {
            ProgressBarViewModel.ProgressValue = eventArgs.Progress;
            // Both counts are recomputed from every entry's Result on each event rather than added
            // up, so repeated events do not double-count.
            LocationsSucceededCount = _updateLocationsDeliveryDaysPreview
                .Where(lu => lu.Result == UpdateLocationDeliveryDaysResult.Succeeded).Count();
            LocationsFailedCount = _updateLocationsDeliveryDaysPreview
                .Where(lu => lu.Result == UpdateLocationDeliveryDaysResult.Failed).Count();

            // An exact progress of 1.0 means Completed, even if the canceled flag is also set. A
            // Canceled event below 1.0 means Canceled. Any other event leaves State unchanged.
            if (eventArgs.Progress == 1.0)
            {
                State = UpdateDeliveryDaysState.Completed;
            }
            else
            {
                if (eventArgs.Canceled)
                {
                    State = UpdateDeliveryDaysState.Canceled;
                }
            }
            // Users with save-on-demand permission get the planning session cache refreshed once
            // the run ends, whether it finished or was canceled.
            if (UserPermissions.HasSaveOnDemand)
            {
                if (eventArgs.Progress == 1.0 || eventArgs.Canceled)
                {
                    _planningSessionDataService.UpdatePlanningSessionCache(false, PlanningSessionContext.Current.Session, UpdateStrategicPlanningSessionCacheJobInfo.JobContext.SaveFromPlanning, true);
                }
            }
            // Null-conditional invoke: when there are no local subscribers, nothing is raised.
            UpdateDeliveryDaysProgressUpdated?.Invoke(this, new ProgressEventArgs { Progress = eventArgs.Progress });
        }

        private bool UpdateCanExecute(object view)
        {
            // A new run is allowed from Ready, Error or Canceled, and only while used vehicles are
            // below the licensed count.
            return (State == UpdateDeliveryDaysState.Ready || State == UpdateDeliveryDaysState.Error || State == UpdateDeliveryDaysState.Canceled) && IsTerritoriesBelowLicensedVehicles;
        }

        private void UpdateExecute(object view)
        {
            // State is set before the service is called, so CanClose and CancelCanExecute already
            // see Running while the update starts.
            State = UpdateDeliveryDaysState.Running;
            _updateDeliveryDaysService.UpdateDeliveryDays(_updateLocationsDeliveryDaysPreview);
        }

        private bool CancelCanExecute(object view)
        {
            return State == UpdateDeliveryDaysState.Running;
        }

        private void CancelExecute(object view)
        {
            // State returns to Ready at once so Update can run again. A later progress event
            // flagged Canceled moves it to Canceled.
            State = UpdateDeliveryDaysState.Ready;
            _updateDeliveryDaysService.CancelUpdateDeliveryDays();
        }
    }
}
