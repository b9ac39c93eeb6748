using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// View model for a depot open/close detail.
    /// </summary>
    public class DepotOpenCloseDetailViewModel : EntityViewModel<DepotOpenCloseDetail>
    {
        #region Members

        /// <summary>
        /// The existing entities.
        /// </summary>
        private Collection<DepotOpenCloseDetail> _existingEntities;

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DepotOpenCloseDetailViewModel"/> class.
        /// </summary>
        /// <param name="daysOfTheWeek">The days of the week view model.</param>
        /// <param name="openCloseTime">The open close time view model.</param>
        public DepotOpenCloseDetailViewModel(IDaysOfTheWeekViewModel daysOfTheWeek, IDailyTimePeriodViewModel openCloseTime)
            : base(ProjectResources.OpenCloseDetailTitle)
        {
            // Populate, PrepareItem and Validate all read through these two children, so both must
            // be set before any of them is called.
            DaysOfTheWeekViewModel = daysOfTheWeek;
            OpenCloseTimeViewModel = openCloseTime;
            AddChild(DaysOfTheWeekViewModel);
            AddChild(OpenCloseTimeViewModel);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the view model associated with the days of the week that this open close
        /// period will occur on.
        /// </summary>
        /// <value>
        /// The view model associated with the days of the week that this open close
        /// period will occur on.
        /// </value>
        public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }

        /// <summary>
        /// Gets or sets the view model for the open to close time period.
        /// </summary>
        /// <value>
        /// The view model for the open to close time period.
        /// </value>
        public IDailyTimePeriodViewModel OpenCloseTimeViewModel { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// When overridden in a derived class, implements domain/entity
        /// specific validation logic for the view model.
        /// </summary>
        /// <returns>
        /// The result of the validation.
        /// </returns>
        public override ValidationResult Validate()
        {
            // The days are validated first. The conflict check runs only once a valid day
            // selection exists.
            ValidationResult result = TimeWindowClientDetail.DaysOfWeekValidator.Validate(DaysOfTheWeekViewModel.DaysOfWeek, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = this.ValidateNoConflicts();

            if (!result.IsValid)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Populates the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="editState">State of the edit.</param>
        /// <param name="existingEntities">The existing entities.</param>
        public override void Populate(DepotOpenCloseDetail item, EntityEditState editState, Collection<DepotOpenCloseDetail> existingEntities)
        {
            base.Populate(item, editState, null);
            // A missing time period is created on the passed item itself before its days and times
            // are read. As a result, the caller's item gains a DailyTimePeriod.
            if (item.DailyTimePeriod == null)
            {
                item.DailyTimePeriod = new DailyTimePeriod();
            }

            this.DaysOfTheWeekViewModel.DaysOfWeek = item.DailyTimePeriod.DaysOfWeek;
            // This is kept for the conflict check in Validate. A null collection makes that check
            // pass.
            this._existingEntities = existingEntities;

            this.OpenCloseTimeViewModel.Populate(item.DailyTimePeriod);

            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public override void PrepareItem(ref DepotOpenCloseDetail item)
        {
            base.PrepareItem(ref item);
            // The item takes the time editor's period object, and the chosen days are written onto
            // it afterwards. Setting the days before this assignment would put them on the
            // replaced period.
            item.DailyTimePeriod = this.OpenCloseTimeViewModel.DailyTimePeriod;
            item.DailyTimePeriod.DaysOfWeek = this.DaysOfTheWeekViewModel.DaysOfWeek;
            HasUnsavedChanges = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates the no conflicts.
        /// </summary>
        /// <returns></returns>
        private ValidationResult ValidateNoConflicts()
        {
            // Another detail conflicts when HasSharedDays reports common days with the current
            // selection, whatever its times. The detail being edited is skipped by entity key, and
            // the first match ends the search.
            var overlappingFound = false;
            if (this._existingEntities == null)
            {
                return new ValidationResult(true, null);
            }

            foreach (var entity in this._existingEntities)
            {
                if (entity.EntityKey != EntityKey)
                {
                    if (entity.DailyTimePeriod.DaysOfWeek.HasSharedDays(this.DaysOfTheWeekViewModel.DaysOfWeek))
                    {
                        overlappingFound = true;
                        break;
                    }
                }
            }

            if (overlappingFound)
            {
                return new ValidationResult(false, ProjectResources.OpenCloseDetailUniquenessError);
            }

            return new ValidationResult(true, null);
        }

        #endregion
    }
}
