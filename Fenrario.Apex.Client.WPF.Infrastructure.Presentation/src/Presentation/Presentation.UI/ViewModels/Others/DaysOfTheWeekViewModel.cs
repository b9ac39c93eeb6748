/*
 * Holds a set of weekdays as one flags value and exposes it both as the whole mask and as seven
 * per-day booleans suited to checkbox binding. Each day getter tests its own bit in the backing
 * field. Each day setter toggles that bit only when the requested state differs, and it writes
 * through the mask property. That routes every change through one setter, which raises change
 * notifications for the mask and for all seven days together.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Represents a model used to provide data for the presentation of days of the week
    /// </summary>
    public class DaysOfTheWeekViewModel : EditableViewModel, IDaysOfTheWeekViewModel
    {
        /// <summary>
        /// Backing mask that is shared by the DaysOfWeek property and all seven day properties.
        /// </summary>
        private DayOfWeekFlags _dayOfWeekFlags;
        #region Public Properties

        public DaysOfTheWeekViewModel() : base()
        {
        }

        public DayOfWeekFlags DaysOfWeek
        {
            get { return _dayOfWeekFlags; }
            set
            {
                // Assigning the current value raises no notifications.
                if (_dayOfWeekFlags != value)
                {
                    _dayOfWeekFlags = value;
                    OnPropertyChanged(nameof(DaysOfWeek));
                    // A mask change can flip any number of days, so every day property is
                    // re-announced rather than only the ones that changed.
                    OnPropertyChanged(nameof(SundayChecked));
                    OnPropertyChanged(nameof(MondayChecked));
                    OnPropertyChanged(nameof(TuesdayChecked));
                    OnPropertyChanged(nameof(WednesdayChecked));
                    OnPropertyChanged(nameof(ThursdayChecked));
                    OnPropertyChanged(nameof(FridayChecked));
                    OnPropertyChanged(nameof(SaturdayChecked));
                }
            }
        }

        public bool SundayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Sunday); }
            set
            {
                // XOR is a correct set or clear only because this guard confirms the bit differs.
                // For example, with Monday|Friday, setting this to true adds Sunday, and setting
                // true again does nothing.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Sunday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Sunday;
            }
        }

        public bool MondayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Monday); }
            set
            {
                // Same pattern as Sunday: toggle via the mask setter so that all notifications
                // fire.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Monday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Monday;
            }
        }

        public bool TuesdayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Tuesday); }
            set
            {
                // Setting false while Tuesday is clear leaves the mask untouched.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Tuesday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Tuesday;
            }
        }

        public bool WednesdayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Wednesday); }
            set
            {
                // Writing through DaysOfWeek, not the field, keeps the notifications consistent.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Wednesday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Wednesday;
            }
        }

        public bool ThursdayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Thursday); }
            set
            {
                // Toggles only the Thursday bit; all other days keep their state.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Thursday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Thursday;
            }
        }

        public bool FridayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Friday); }
            set
            {
                // Setting false with Friday present clears just that bit, for example turning
                // Monday|Friday into Monday.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Friday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Friday;
            }
        }

        public bool SaturdayChecked
        {
            get { return _dayOfWeekFlags.HasFlag(DayOfWeekFlags.Saturday); }
            set
            {
                // Toggles only the Saturday bit, by the same guarded XOR.
                if (_dayOfWeekFlags.HasFlag(DayOfWeekFlags.Saturday) != value)
                    DaysOfWeek ^= DayOfWeekFlags.Saturday;
            }
        }
        #endregion
    }
}
