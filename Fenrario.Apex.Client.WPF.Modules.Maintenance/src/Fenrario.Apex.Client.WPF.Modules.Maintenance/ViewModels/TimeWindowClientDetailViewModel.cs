/*
 * Edit model for one client detail of a time window: its days of the week, an open/close period
 * and a list of service windows, each window edited by its own row view model. Populate loads the
 * days and period into injected child view models, keeps the sibling details as ExistingEntities,
 * and builds one row per stored service window. PrepareItem writes the days, the period and the
 * rows back, sorted by time. Rows are added through the AddServiceWindow command or a row's Add
 * event and removed through its Delete event, with rows kept numbered from 1. ExistingEntities
 * feeds both the conflict check against siblings and the shared cap on service windows.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class TimeWindowClientDetailViewModel : EntityViewModel<TimeWindowClientDetail>
    {
        #region Members
        /// <summary>
        /// Cap on service windows summed over this detail and all of its sibling details, not a
        /// per-detail limit.
        /// </summary>
        private const int MaximumNumberOfServiceWindows = 14;

        /// <summary>
        /// Sibling details set by Populate; while this is null, conflicts are not checked and the
        /// full cap is available.
        /// </summary>
        public Collection<TimeWindowClientDetail> ExistingEntities;
        private IUnityContainer _container;
        private ICustomLogger _logger;
        #endregion

        #region Constructors
        public TimeWindowClientDetailViewModel(
            IUnityContainer container,
            IDaysOfTheWeekViewModel daysOfTheWeek,
            IDailyTimePeriodViewModel openCloseTime,
            ICustomLogger logger)
            : base(ProjectResources.TimeWindowDetailTitle)
        {
            _container = container;
            _logger = logger;
            // The logger is named after the runtime type, so a derived class logs under its own
            // name.
            _logger.SetLoggerName(this.GetType());
            DaysOfTheWeekViewModel = daysOfTheWeek;
            OpenCloseTimeViewModel = openCloseTime;

            AddChild(DaysOfTheWeekViewModel);
            AddChild(OpenCloseTimeViewModel);

            // CanAddServiceWindowExecute is the command's CanExecute, so the command is disabled
            // once the row count reaches the remaining capacity.
            AddServiceWindow = new DelegateCommandEx(AddServiceWindowExecute, CanAddServiceWindowExecute, _logger, true);
            ServiceWindowDetailListItemViewModels = new ObservableCollection<ServiceWindowDetailListItemViewModel>();
        }
        #endregion

        #region Public Properties
        public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel
        {
            get;
            set;
        }

        public IDailyTimePeriodViewModel OpenCloseTimeViewModel
        {
            get;
            set;
        }

        public ICommand AddServiceWindow
        {
            get;
            private set;
        }

        public ObservableCollection<ServiceWindowDetailListItemViewModel> ServiceWindowDetailListItemViewModels
        {
            get;
            set;
        }
        #endregion

        #region Methods
        public bool HasConflicts()
        {
            bool hasConflicts = false;

            if (ExistingEntities == null)
                return false;

            // The probe is built from the current, unsaved days and open/close period, so the
            // check reflects edits that have not yet been written to the entity.
            TimeWindowClientDetail detail = new TimeWindowClientDetail { DaysOfWeek = DaysOfTheWeekViewModel.DaysOfWeek, OpenCloseDetail = new TimeWindowTypeOpenCloseDetail { DailyTimePeriod = OpenCloseTimeViewModel.DailyTimePeriod } };
            foreach (TimeWindowClientDetail existingEntity in ExistingEntities)
            {
                // Comparing entity keys skips this detail's own entry in the sibling list; the
                // loop stops at the first sibling that reports a conflict.
                if (existingEntity.EntityKey != this.EntityKey && existingEntity.HasConflict(detail))
                {
                    hasConflicts = true;
                    break;
                }
            }

            return hasConflicts;
        }

        public bool HasExceededServiceWindowsLimit()
        {
            // Example: siblings hold 10 windows, which leaves 4 of the 14; four rows pass, and a
            // fifth gives 5 > 4 and fails. The available number is zero or negative once the
            // siblings alone reach the cap.
            return ServiceWindowDetailListItemViewModels.Count > GetNumberOfAvailableServiceWindows();
        }

        public ValidationResult ValidateSeviceWindows()
        {
            // Each row must lie inside the open/close period, and each pair of rows is compared
            // once because j starts after i, so three rows give the pairs 1-2, 1-3 and 2-3; the
            // first failure found is returned.
            for (int i = 0; i < ServiceWindowDetailListItemViewModels.Count; i++)
            {
                DailyTimePeriod currentPeriod = ServiceWindowDetailListItemViewModels[i].ServiceWindowDetail.DailyTimePeriod;

                if (!this.OpenCloseTimeViewModel.DailyTimePeriod.Contains(currentPeriod))
                {
                    // Row numbers in messages are 1-based, matching the RowNumber shown on each
                    // row.
                    int rowNumber = this.ServiceWindowDetailListItemViewModels.IndexOf(this.ServiceWindowDetailListItemViewModels[i]) + 1;
                    string message = string.Format(ProjectResources.ServiceWindowOutsideOfOpenCloseError, rowNumber);
                    return new ValidationResult(false, message);
                }

                for (int j = i + 1; j < ServiceWindowDetailListItemViewModels.Count; j++)
                {
                    DailyTimePeriod nextPeriod = ServiceWindowDetailListItemViewModels[j].ServiceWindowDetail.DailyTimePeriod;

                    if (currentPeriod.OverlapsWith(nextPeriod))
                    {
                        int firstRowNumber = this.ServiceWindowDetailListItemViewModels.IndexOf(this.ServiceWindowDetailListItemViewModels[i]) + 1;
                        int secondRowNumber = this.ServiceWindowDetailListItemViewModels.IndexOf(this.ServiceWindowDetailListItemViewModels[j]) + 1;
                        string message = string.Format(ProjectResources.ServiceWindowsConflictError, firstRowNumber, secondRowNumber);

                        return new ValidationResult(false, message);
                    }
                }
            }

            // All rows fit inside the open/close period and none overlap; an empty list also
            // passes.
            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: the days against
        /// DaysOfWeekValidator, conflicts with siblings, the shared window limit, and then the
        /// per-row checks.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult validationResult;

            validationResult = TimeWindowClientDetail.DaysOfWeekValidator.Validate(DaysOfTheWeekViewModel.DaysOfWeek, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            if (HasConflicts())
            {
                return new ValidationResult(false, ProjectResources.TimeWindowClientDetailUniquenessError);
            }

            if (HasExceededServiceWindowsLimit())
            {
                // The message shows the overall cap of 14, not the remaining capacity that the
                // check compared against.
                string message = string.Format(ProjectResources.ServiceWindowsLimitError, MaximumNumberOfServiceWindows);
                return new ValidationResult(false, message);
            }

            validationResult = ValidateSeviceWindows();

            return validationResult;
        }

        public override void Populate(TimeWindowClientDetail item, EntityEditState editState, Collection<TimeWindowClientDetail> existingEntities)
        {
            // The base call receives null, and the sibling list is kept in ExistingEntities for
            // the conflict and capacity checks.
            base.Populate(item, editState, null);
            this.DaysOfTheWeekViewModel.DaysOfWeek = item.DaysOfWeek;
            this.ExistingEntities = existingEntities;

            // A missing period is created on the item itself, so the child view model always has a
            // period to edit; OpenCloseDetail is read here without a null check.
            if (item.OpenCloseDetail.DailyTimePeriod == null)
            {
                item.OpenCloseDetail.DailyTimePeriod = new DailyTimePeriod();
            }

            this.OpenCloseTimeViewModel.Populate(item.OpenCloseDetail.DailyTimePeriod);

            // Rows are cleared before rebuilding, so repeated Populate calls do not stack rows,
            // and row numbers restart at 1.
            ServiceWindowDetailListItemViewModels.Clear();

            foreach (ServiceWindowDetail serviceWindowDetail in item.ServiceWindows)
            {
                PopulateServiceWindow(serviceWindowDetail);
            }

            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref TimeWindowClientDetail item)
        {
            base.PrepareItem(ref item);

            item.DaysOfWeek = DaysOfTheWeekViewModel.DaysOfWeek;
            // The period object held by the child view model is assigned directly to the item.
            item.OpenCloseDetail.DailyTimePeriod = OpenCloseTimeViewModel.DailyTimePeriod;

            // Rows are appended to item.ServiceWindows and the whole list is then sorted by
            // period, so rows entered out of order are stored in time order.
            foreach (ServiceWindowDetailListItemViewModel viewmodel in this.ServiceWindowDetailListItemViewModels)
            {
                item.ServiceWindows.Add(viewmodel.ServiceWindowDetail);
            }

            item.ServiceWindows.Sort((a, b) => { return a.DailyTimePeriod.CompareTo(b.DailyTimePeriod); });

            HasUnsavedChanges = false;
        }

        private void ServiceWindowDetailListItemViewModel_Add(object sender, System.EventArgs e)
        {
            // Guarded by the same capacity test as the command, because a row's Add event reaches
            // this handler without going through the command's CanExecute.
            if (this.CanAddServiceWindowExecute())
            {
                ServiceWindowDetailListItemViewModel viewModel = sender as ServiceWindowDetailListItemViewModel;
                // The new row goes just after the row that raised the event and starts with the
                // full open/close period; if the sender is not in the list, IndexOf gives -1 and
                // the row goes to the front.
                int index = this.ServiceWindowDetailListItemViewModels.IndexOf(viewModel);

                InsertServiceWindow(OpenCloseTimeViewModel.DailyTimePeriod.Start, OpenCloseTimeViewModel.DailyTimePeriod.End, false, index + 1);
                OnPropertyChanged("ServiceWindowDetailListItemViewModels");
            }
        }

        private void ServiceWindowDetailListItemViewModel_Delete(object sender, System.EventArgs e)
        {
            ServiceWindowDetailListItemViewModel viewModel = sender as ServiceWindowDetailListItemViewModel;
            this.ServiceWindowDetailListItemViewModels.Remove(viewModel);

            // Renumbering keeps RowNumber equal to position plus one; for example, deleting row 2
            // of 3 makes the old row 3 into row 2.
            for (int i = 0; i < this.ServiceWindowDetailListItemViewModels.Count; i++)
            {
                this.ServiceWindowDetailListItemViewModels[i].RowNumber = i + 1;
            }

            OnPropertyChanged("ServiceWindowDetailListItemViewModels");
        }

        private int GetNumberOfAvailableServiceWindows()
        {
            // Adds up the windows of every sibling with a different entity key and subtracts the
            // total from the cap; with no sibling list, all 14 are available.
            int numberOfOccupiedServiceWindows = 0;

            if (this.ExistingEntities != null)
            {
                foreach (TimeWindowClientDetail existingEntity in this.ExistingEntities)
                {
                    if (existingEntity.EntityKey != this.EntityKey)
                    {
                        numberOfOccupiedServiceWindows += existingEntity.ServiceWindows.Count;
                    }
                }
            }

            return MaximumNumberOfServiceWindows - numberOfOccupiedServiceWindows;
        }

        private void AddServiceWindowExecute()
        {
            InsertServiceWindow(OpenCloseTimeViewModel.DailyTimePeriod.Start, OpenCloseTimeViewModel.DailyTimePeriod.End, false, -1);
        }

        public bool CanAddServiceWindowExecute()
        {
            // A strict less-than, so adding stops as soon as the row count equals the available
            // number.
            return this.ServiceWindowDetailListItemViewModels.Count < GetNumberOfAvailableServiceWindows();
        }

        /// <summary>
        /// Used by Populate for stored windows; each row is numbered after the rows already present
        /// and gets its Add and Delete events wired, so it can insert a row after itself or remove
        /// itself.
        /// </summary>
        private void PopulateServiceWindow(ServiceWindowDetail detail)
        {
            ServiceWindowDetailListItemViewModel serviceWindowViewModel = this._container.Resolve<ServiceWindowDetailListItemViewModel>();
            serviceWindowViewModel.RowNumber = this.ServiceWindowDetailListItemViewModels.Count + 1;
            this.ServiceWindowDetailListItemViewModels.Add(serviceWindowViewModel);
            serviceWindowViewModel.Populate(detail);
            serviceWindowViewModel.Delete += this.ServiceWindowDetailListItemViewModel_Delete;
            serviceWindowViewModel.Add += this.ServiceWindowDetailListItemViewModel_Add;
            this.AddChild(serviceWindowViewModel);
        }

        /// <summary>
        /// Builds a new window over the given times and wires it like a stored row; the index
        /// decides whether the row is appended or inserted.
        /// </summary>
        private void InsertServiceWindow(System.DateTime? startTime, System.DateTime? endTime, bool requiresMultipleWorkers, int index)
        {
            ServiceWindowDetailListItemViewModel serviceWindowViewModel = this._container.Resolve<ServiceWindowDetailListItemViewModel>();
            ServiceWindowDetail serviceWindowDetail = new ServiceWindowDetail();

            serviceWindowDetail.DailyTimePeriod.Start = startTime;
            serviceWindowDetail.DailyTimePeriod.End = endTime;
            serviceWindowDetail.RequiresMultipleWorkers = requiresMultipleWorkers;

            serviceWindowViewModel.Populate(serviceWindowDetail);
            serviceWindowViewModel.Delete += this.ServiceWindowDetailListItemViewModel_Delete;
            serviceWindowViewModel.Add += this.ServiceWindowDetailListItemViewModel_Add;
            this.AddChild(serviceWindowViewModel);

            if (index < 0)
            {
                // A negative index appends the row with the next row number, so no other row needs
                // renumbering.
                serviceWindowViewModel.RowNumber = this.ServiceWindowDetailListItemViewModels.Count + 1;
                this.ServiceWindowDetailListItemViewModels.Add(serviceWindowViewModel);
            }
            else
            {
                // Inserting shifts later rows, so every row is renumbered; for example, inserting
                // at index 1 among rows 1 to 3 makes the new row 2 and the old rows 2 and 3 become
                // rows 3 and 4.
                this.ServiceWindowDetailListItemViewModels.Insert(index, serviceWindowViewModel);

                for (int i = 0; i < this.ServiceWindowDetailListItemViewModels.Count; i++)
                {
                    this.ServiceWindowDetailListItemViewModels[i].RowNumber = i + 1;
                }
            }

            OnPropertyChanged("ServiceWindowDetailListItemViewModels");
        }

        #endregion
    }
}
