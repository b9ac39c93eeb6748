using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Edits one restricted operating time of a region. It rejects a day selection that overlaps
    /// another entry in the same collection.
    /// </summary>
    public class RegionRestrictedOperatingTimeDetailViewModel : EntityViewModel<RegionRestrictedOperatingTimeDetail>
    {
        private Collection<RegionRestrictedOperatingTimeDetail> _existingEntities;

        /// <summary>
        ///     Constructs the RegionRestrictedOperatingTimeDetailViewModel from the a viewModel that contains the entity.
        /// </summary>
        public RegionRestrictedOperatingTimeDetailViewModel(IDaysOfTheWeekViewModel daysOfTheWeek, IDailyTimePeriodViewModel openCloseTime)
            : base(ProjectResources.RestrictedOperatingHoursTitle)
        {
            DaysOfTheWeekViewModel = daysOfTheWeek;
            OpenCloseTimeViewModel = openCloseTime;
            AddChild(DaysOfTheWeekViewModel);
            AddChild(OpenCloseTimeViewModel);
        }

        public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }

        public IDailyTimePeriodViewModel OpenCloseTimeViewModel { get; set; }

        #region Overrides

        /// <summary>
        ///     Populates the view model from the entity with the given index in the collection.
        /// </summary>
        public override void Populate(RegionRestrictedOperatingTimeDetail item, EntityEditState editState, Collection<RegionRestrictedOperatingTimeDetail> existingEntities = null)
        {
            base.Populate(item, editState);
            // This fills in a missing period on the passed-in entity itself, so every later access
            // of RestrictedTimePeriod on that item finds an object.
            if (item.RestrictedTimePeriod == null)
            {
                item.RestrictedTimePeriod = new DailyTimePeriod();
            }
            DaysOfTheWeekViewModel.DaysOfWeek = item.RestrictedTimePeriod.DaysOfWeek;
            // A null collection turns off the overlap check in ValidateNoConflicts.
            _existingEntities = existingEntities;
            OpenCloseTimeViewModel.Populate(item.RestrictedTimePeriod);

            HasUnsavedChanges = false;
        }

        /// <summary>
        ///     parses the ViewModel into the object it belongs too.
        /// </summary>
        public override void PrepareItem(ref RegionRestrictedOperatingTimeDetail item)
        {
            base.PrepareItem(ref item);

            // The item takes the period object from the time view model. The days from the days
            // view model then overwrite that period's DaysOfWeek.
            item.RestrictedTimePeriod = OpenCloseTimeViewModel.DailyTimePeriod;
            item.RestrictedTimePeriod.Start = OpenCloseTimeViewModel.DailyTimePeriod.Start;
            item.RestrictedTimePeriod.End = OpenCloseTimeViewModel.DailyTimePeriod.End;
            item.RestrictedTimePeriod.DaysOfWeek = DaysOfTheWeekViewModel.DaysOfWeek;

            HasUnsavedChanges = false;
        }

        /// <summary>
        ///     Determines whether or not the column values are valid
        /// </summary>
        public override ValidationResult Validate()
        {
            // The overlap check runs only after the day selection itself is valid.
            ValidationResult result = TimeWindowClientDetail.DaysOfWeekValidator.Validate(DaysOfTheWeekViewModel.DaysOfWeek, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateNoConflicts();
            return result;
        }

        /// <summary>
        ///     Determines whether the selected days of the week overlap with those of another restricted operating time.
        /// </summary>
        private ValidationResult ValidateNoConflicts()
        {
            //Test to make sure none of the other restricted operating time days of the week are overlapping with our days of the week
            bool conflictFound = false;

            if (_existingEntities == null)
            {
                return new ValidationResult(true, null);
            }

            foreach (RegionRestrictedOperatingTimeDetail detail in _existingEntities)
            {
                // The entry with the same EntityKey is skipped so the item is not compared with
                // itself. Times are not compared, so any shared day is a conflict: Mon–Wed and
                // Wed–Fri clash on Wednesday. Every existing entry must have a non-null
                // RestrictedTimePeriod.
                if (detail.EntityKey != EntityKey && detail.RestrictedTimePeriod.DaysOfWeek.HasSharedDays(DaysOfTheWeekViewModel.DaysOfWeek))
                {
                    conflictFound = true;
                    break;
                }
            }

            if (conflictFound)
            {
                string message = ProjectResources.RestrictedOperatingTimeDetailUniquenessError;

                return new ValidationResult(false, message);
            }

            return new ValidationResult(true, null);
        }

        #endregion
    }
}
