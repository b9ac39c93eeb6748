/*
 * Edits one open/close rule of a layover location, which pairs a set of weekdays with a daily time
 * period handled by two child view models. Populate fills the children from the entity's
 * DailyTimePeriod and keeps the sibling rules. Validate checks that some days are chosen and that
 * no other rule shares a day. PrepareItem puts the edited period back on the entity, with the
 * chosen days attached.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

#nullable enable
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// View model representing a <see cref="LayoverLocationOpenCloseDetail"/>.
    /// </summary>
    public class LayoverLocationOpenCloseDetailViewModel : EntityViewModel<LayoverLocationOpenCloseDetail>
    {
        /// <summary>
        /// The sibling rules passed to Populate, kept as the same collection rather than a copy.
        /// ValidateNoConflicts skips this rule within it by its EntityKey.
        /// </summary>
        Collection<LayoverLocationOpenCloseDetail>? _existingEntities;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoverLocationOpenCloseDetailViewModel"/> class.
        /// </summary>
        /// <param name="daysOfTheWeek">Days of the week view model.</param>
        /// <param name="openCloseTime">The open close time.</param>
        public LayoverLocationOpenCloseDetailViewModel(IDaysOfTheWeekViewModel daysOfTheWeek, IDailyTimePeriodViewModel openCloseTime)
            : base(ProjectResources.OpenCloseDetailTitle)
        {
            DaysOfTheWeekViewModel = daysOfTheWeek;
            OpenCloseTimeViewModel = openCloseTime;

            // Registers both editors as children of this view model.
            AddChild(DaysOfTheWeekViewModel);

            AddChild(OpenCloseTimeViewModel);
        }

        /// <summary>
        /// Gets or sets the days of the week view model.
        /// </summary>
        /// <value>The days of the week view model.</value>
        public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }

        /// <summary>
        /// Gets or sets the open close time view model.
        /// </summary>
        /// <value>The open close time view model.</value>
        public IDailyTimePeriodViewModel OpenCloseTimeViewModel { get; set; }

        /// <inheritdoc />
        public override ValidationResult Validate()
        {
            // Uses the same days-of-week rule as time-window client details, and checks it before
            // the overlap check.
            ValidationResult result = TimeWindowClientDetail.DaysOfWeekValidator.Validate(DaysOfTheWeekViewModel.DaysOfWeek, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateNoConflicts();
            if (!result.IsValid)
            {
                return result;
            }

            return result;
        }

        /// <inheritdoc />
        public override void Populate(LayoverLocationOpenCloseDetail item, EntityEditState editState, Collection<LayoverLocationOpenCloseDetail> existingEntities)
        {
            base.Populate(item, editState, null);

            // Gives the entity an empty period when it has none, so both child editors have an
            // object to read. This changes the caller's item.
            if (item.DailyTimePeriod == null)
            {
                item.DailyTimePeriod = new DailyTimePeriod();
            }

            DaysOfTheWeekViewModel.DaysOfWeek = item.DailyTimePeriod.DaysOfWeek;
            _existingEntities = existingEntities;

            // Runs after the days are copied, so the time editor receives the same DailyTimePeriod
            // object whose days were just read.
            OpenCloseTimeViewModel.Populate(item.DailyTimePeriod);
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref LayoverLocationOpenCloseDetail item)
        {
            base.PrepareItem(ref item);

            // Takes the time editor's period object as-is, then overwrites its days. The days must
            // be set second, or the days chosen in the days editor would be lost.
            item.DailyTimePeriod = OpenCloseTimeViewModel.DailyTimePeriod;
            item.DailyTimePeriod.DaysOfWeek = DaysOfTheWeekViewModel.DaysOfWeek;

            HasUnsavedChanges = false;
        }

        private ValidationResult ValidateNoConflicts()
        {
            bool conflictFound = false;

            // Before Populate, or without siblings, there is nothing to overlap, so the rule
            // counts as valid.
            if (_existingEntities == null)
            {
                return new ValidationResult(true, null);
            }

            foreach (LayoverLocationOpenCloseDetail detail in _existingEntities)
            {
                // Skips the rule being edited, so an existing rule does not conflict with its own
                // saved days.
                if (detail.EntityKey == EntityKey)
                {
                    continue;
                }

                // Any shared weekday is a conflict, regardless of time. For example, an existing
                // Monday–Wednesday rule and this Wednesday–Friday rule share Wednesday and are
                // rejected.
                if (detail.DailyTimePeriod.DaysOfWeek.HasSharedDays(DaysOfTheWeekViewModel.DaysOfWeek))
                {
                    conflictFound = true;
                    break;
                }
            }

            if (conflictFound)
            {
                return new ValidationResult(false, ProjectResources.OpenCloseDetailUniquenessError);
            }

            return new ValidationResult(true, null);
        }
    }
}
