/*
 * Edits four kinds of per-day override for a strategic pass: start time, preferred run time,
 * maximum run time and maximum travel time. Each kind has an on/off flag and seven child view
 * models, one per day-of-week slot. Populate reads a StrategicPassAttributes and, per kind, either
 * copies its non-null daily values into the children and turns the flag on, or turns the flag off
 * and seeds all seven children with the common single value. Prepare writes back a fresh
 * seven-slot array when the flag is on and null when it is off, so a null array is what marks a
 * kind as not overridden.
 */
using System;
using System.Windows.Controls;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// Populate writes the four flags straight into their backing fields and bypasses the setters,
    /// so loading raises no PropertyChanged; only later changes through the setters notify
    /// listeners.
    /// </summary>
    public class StrategicDailyTimeOverridesViewModel : EditableViewModel
    {
        #region Private Fields

        /// <summary>
        /// Each flag pairs with the child array of the same kind; Prepare reads it to choose
        /// between writing an array and writing null, and Validate reads it to decide which checks
        /// run.
        /// </summary>
        private bool _dailyStartTimeOverridesEnabled;

        private bool _dailyPreferredTimeOverridesEnabled;

        private bool _dailyMaxRunTimeOverridesEnabled;

        private bool _dailyMaxTravelTimeOverridesEnabled;

        #endregion
        #region Properties

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// Listeners compare the name string literally, so it must stay identical to the property
        /// name.
        /// </summary>
        public bool DailyStartTimeOverridesEnabled
        {
            get { return _dailyStartTimeOverridesEnabled; }
            set
            {
                _dailyStartTimeOverridesEnabled = value;
                OnPropertyChanged("DailyStartTimeOverridesEnabled");
            }
        }

        /// <summary>
        /// Holds seven TimeOverrideViewModel slots created in the constructor. The reference can be
        /// replaced, but Populate, Prepare and Validate index 0 to 6 and expect non-null entries.
        /// </summary>
        public TimeOverrideViewModel[] DailyStartTimeOverrideViewModels { get; set; }

        public bool DailyPreferredTimeOverridesEnabled
        {
            get { return _dailyPreferredTimeOverridesEnabled; }
            set
            {
                _dailyPreferredTimeOverridesEnabled = value;
                OnPropertyChanged("DailyPreferredTimeOverridesEnabled");
            }
        }

        /// <summary>
        /// The preferred, maximum run and maximum travel arrays all use DurationOverrideViewModel
        /// and the same seven-slot layout as the start-time array.
        /// </summary>
        public DurationOverrideViewModel[] DailyPreferredTimeOverrideViewModels { get; set; }

        public bool DailyMaxRunTimeOverridesEnabled
        {
            get { return _dailyMaxRunTimeOverridesEnabled; }
            set
            {
                _dailyMaxRunTimeOverridesEnabled = value;
                OnPropertyChanged("DailyMaxRunTimeOverridesEnabled");
            }
        }

        public DurationOverrideViewModel[] DailyMaxRunTimeOverrideViewModels { get; set; }

        public bool DailyMaxTravelTimeOverridesEnabled
        {
            get { return _dailyMaxTravelTimeOverridesEnabled; }
            set
            {
                _dailyMaxTravelTimeOverridesEnabled = value;
                OnPropertyChanged("DailyMaxTravelTimeOverridesEnabled");
            }
        }

        public DurationOverrideViewModel[] DailyMaxTravelTimeOverrideViewModels { get; set; }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Creates all four arrays and their 28 children up front and registers each child through
        /// AddChild, so indices 0 to 6 can be used before any Populate call.
        /// </summary>
        public StrategicDailyTimeOverridesViewModel()
        {
            // The length is fixed at seven here, but the methods below use a literal 7, so the two
            // must be changed together.
            int dayCount = 7;
            DailyStartTimeOverrideViewModels = new TimeOverrideViewModel[dayCount];
            DailyPreferredTimeOverrideViewModels = new DurationOverrideViewModel[dayCount];
            DailyMaxRunTimeOverrideViewModels = new DurationOverrideViewModel[dayCount];
            DailyMaxTravelTimeOverrideViewModels = new DurationOverrideViewModel[dayCount];

            for (int i = 0; i < dayCount; i++)
            {
                DailyStartTimeOverrideViewModels[i] = new TimeOverrideViewModel();
                AddChild(DailyStartTimeOverrideViewModels[i]);
                DailyPreferredTimeOverrideViewModels[i] = new DurationOverrideViewModel();
                AddChild(DailyPreferredTimeOverrideViewModels[i]);
                DailyMaxRunTimeOverrideViewModels[i] = new DurationOverrideViewModel();
                AddChild(DailyMaxRunTimeOverrideViewModels[i]);
                DailyMaxTravelTimeOverrideViewModels[i] = new DurationOverrideViewModel();
                AddChild(DailyMaxTravelTimeOverrideViewModels[i]);
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Both arguments are dereferenced without null checks. For each kind, only whether the
        /// strategic array is null decides the branch, and any non-null array is read at indices 0
        /// to 6.
        /// </summary>
        public void Populate(PassAttributes passAttributes,StrategicPassAttributes strategicPassAttributes)
        {
            if (strategicPassAttributes.StartTimeOverrideByDayOfWeek != null)
            {
                _dailyStartTimeOverridesEnabled = true;
                for (int i = 0; i < 7; i++)
                {
                    TimeOfDay? timeOfDay = null;
                    // When a day's entry is null, that day's child is not touched.
                    if (strategicPassAttributes.StartTimeOverrideByDayOfWeek[i] != null)
                    {
                        // Only the hour and minute survive the trip through TimeOfDay into a
                        // DateTime dated 1 January of year 1. For example, an override of 07:30:45
                        // is shown as 07:30, and Prepare later writes it back as 07:30:00.
                        timeOfDay = new TimeOfDay((TimeSpan)strategicPassAttributes.StartTimeOverrideByDayOfWeek[i]);
                        DailyStartTimeOverrideViewModels[i].Populate(
                            new DateTime(1, 1, 1, timeOfDay.Value.Hour, timeOfDay.Value.Minute, 0));
                    }
                }
            }
            else
            {
                // With no per-day array, all seven children are seeded with the common start time,
                // so a day already shows that value when the flag is switched on later.
                _dailyStartTimeOverridesEnabled = false;
                DailyStartTimeOverrideViewModels.ForEach(vm => vm.Populate(passAttributes.Start));
            }

            // The remaining three kinds follow the same pattern, but their TimeSpan durations are
            // passed through whole, with no truncation.
            if (strategicPassAttributes.PreferredRunTimeOverrideByDayOfWeek != null)
            {
                _dailyPreferredTimeOverridesEnabled = true;
                for (int i = 0; i < 7; i++)
                {
                    if (strategicPassAttributes.PreferredRunTimeOverrideByDayOfWeek[i] != null)
                    {
                        DailyPreferredTimeOverrideViewModels[i].Populate(
                            strategicPassAttributes.PreferredRunTimeOverrideByDayOfWeek[i]);
                    }
                }
            }
            else
            {
                _dailyPreferredTimeOverridesEnabled = false;
                DailyPreferredTimeOverrideViewModels.ForEach(vm => vm.Populate(passAttributes.PreferredRunTime));
            }

            if (strategicPassAttributes.MaximumRunTimeOverrideByDayOfWeek != null)
            {
                _dailyMaxRunTimeOverridesEnabled = true;
                for (int i = 0; i < 7; i++)
                {
                    if (strategicPassAttributes.MaximumRunTimeOverrideByDayOfWeek[i] != null)
                    {
                        DailyMaxRunTimeOverrideViewModels[i].Populate(strategicPassAttributes.MaximumRunTimeOverrideByDayOfWeek[i]);
                    }
                }
            }
            else
            {
                _dailyMaxRunTimeOverridesEnabled = false;
                DailyMaxRunTimeOverrideViewModels.ForEach(vm => vm.Populate(passAttributes.MaximumRunTime));
            }

            if (strategicPassAttributes.MaximumTravelTimeOverrideByDayOfWeek != null)
            {
                _dailyMaxTravelTimeOverridesEnabled = true;
                for (int i = 0; i < 7; i++)
                {
                    if (strategicPassAttributes.MaximumTravelTimeOverrideByDayOfWeek[i] != null)
                    {
                        DailyMaxTravelTimeOverrideViewModels[i].Populate(
                            strategicPassAttributes.MaximumTravelTimeOverrideByDayOfWeek[i]);
                    }
                }
            }
            else
            {
                _dailyMaxTravelTimeOverridesEnabled = false;
                DailyMaxTravelTimeOverrideViewModels.ForEach(vm => vm.Populate(passAttributes.MaximumTravelTime));
            }
        }

        /// <summary>
        /// Writes into the given StrategicPassAttributes and replaces each per-day array with a new
        /// one instead of editing the existing array. A child with no value leaves a null slot for
        /// that day.
        /// </summary>
        public void Prepare(StrategicPassAttributes strategicPassAttributes)
        {
            if (_dailyStartTimeOverridesEnabled)
            {
                TimeSpan?[] startTimeOverridesByDayOfWeek = new TimeSpan?[7];
                for (int i = 0; i < 7; i++)
                {
                    if (DailyStartTimeOverrideViewModels[i].TimeOverride != null)
                    {
                        DateTime dateTimeOverride = (DateTime)DailyStartTimeOverrideViewModels[i].TimeOverride;
                        // Seconds are set to zero, which matches the hour-and-minute truncation
                        // done in Populate.
                        var timeOverride = new TimeSpan(dateTimeOverride.Hour, dateTimeOverride.Minute, 0);
                        startTimeOverridesByDayOfWeek[i] = timeOverride;
                    }
                }
                strategicPassAttributes.StartTimeOverrideByDayOfWeek = startTimeOverridesByDayOfWeek;
            }
            else
            {
                // A null array here is what the next Populate reads as the flag being off.
                strategicPassAttributes.StartTimeOverrideByDayOfWeek = null;
            }

            if (_dailyPreferredTimeOverridesEnabled)
            {
                TimeSpan?[] preferredRunTimeOverridesByDayOfWeek = new TimeSpan?[7];
                for (int i = 0; i < 7; i++)
                {
                    if (DailyPreferredTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        var timeOverride = (TimeSpan)DailyPreferredTimeOverrideViewModels[i].DurationOverride;
                        preferredRunTimeOverridesByDayOfWeek[i] = timeOverride;
                    }
                }
                strategicPassAttributes.PreferredRunTimeOverrideByDayOfWeek = preferredRunTimeOverridesByDayOfWeek;
            }
            else
            {
                strategicPassAttributes.PreferredRunTimeOverrideByDayOfWeek = null;
            }

            if (_dailyMaxRunTimeOverridesEnabled)
            {
                TimeSpan?[] maxRunTimeOverridesByDayOfWeek = new TimeSpan?[7];
                for (int i = 0; i < 7; i++)
                {
                    if (DailyMaxRunTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        var timeOverride = (TimeSpan)DailyMaxRunTimeOverrideViewModels[i].DurationOverride;
                        maxRunTimeOverridesByDayOfWeek[i] = timeOverride;
                    }
                }
                strategicPassAttributes.MaximumRunTimeOverrideByDayOfWeek = maxRunTimeOverridesByDayOfWeek;
            }
            else
            {
                strategicPassAttributes.MaximumRunTimeOverrideByDayOfWeek = null;
            }

            if (_dailyMaxTravelTimeOverridesEnabled)
            {
                TimeSpan?[] maxTravelTimeOverridesByDayOfWeek = new TimeSpan?[7];
                for (int i = 0; i < 7; i++)
                {
                    if (DailyMaxTravelTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        var timeOverride = (TimeSpan)DailyMaxTravelTimeOverrideViewModels[i].DurationOverride;
                        maxTravelTimeOverridesByDayOfWeek[i] = timeOverride;
                    }
                }
                strategicPassAttributes.MaximumTravelTimeOverrideByDayOfWeek = maxTravelTimeOverridesByDayOfWeek;
            }
            else
            {
                strategicPassAttributes.MaximumTravelTimeOverrideByDayOfWeek = null;
            }
        }

        /// <summary>
        /// Loops over the seven days and, for each day, runs the enabled checks in a fixed order:
        /// preferred, maximum run, maximum travel, then preferred against maximum run. A day whose
        /// value is null skips that check. The first failure breaks out of the whole loop, so only
        /// one error is reported and later days are not checked.
        /// </summary>
        public override ValidationResult Validate()
        {
            // Check Validity of Daily Overrides
            // Preferred Time cannot be greater than Max Time.
            ValidationResult result = new ValidationResult(true, null);
            for (int i = 0; i < 7; i++)
            {
                if (_dailyPreferredTimeOverridesEnabled)
                {
                    if (DailyPreferredTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        result = PassAttributes.CommonAttributesMaximumTravelTimeValidator.Validate(
                            DailyPreferredTimeOverrideViewModels[i].DurationOverride.Value,
                            System.Globalization.CultureInfo.CurrentUICulture);
                        if (!result.IsValid)
                        {
                            break;
                        }
                    }
                }
                if (_dailyMaxRunTimeOverridesEnabled)
                {
                    if (DailyMaxRunTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        result = PassAttributes.CommonAttributesMaximumRunTimeValidator.Validate(
                            DailyMaxRunTimeOverrideViewModels[i].DurationOverride.Value,
                            System.Globalization.CultureInfo.CurrentUICulture);
                        if (!result.IsValid)
                        {
                            break;
                        }
                    }
                }
                if (_dailyMaxTravelTimeOverridesEnabled)
                {
                    if (DailyMaxTravelTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        result = PassAttributes.CommonAttributesMaximumTravelTimeValidator.Validate(
                            DailyMaxTravelTimeOverrideViewModels[i].DurationOverride.Value,
                            System.Globalization.CultureInfo.CurrentUICulture);
                        if (!result.IsValid)
                        {
                            break;
                        }
                    }
                }
                // Both values must be present. For example, preferred 5:00 against maximum run
                // 4:30 on the same day fails, while equal values pass because the test is strictly
                // greater-than.
                if (_dailyPreferredTimeOverridesEnabled && _dailyMaxRunTimeOverridesEnabled)
                {
                    if (DailyPreferredTimeOverrideViewModels[i].DurationOverride != null)
                    {
                        if (DailyMaxRunTimeOverrideViewModels[i].DurationOverride != null)
                        {
                            if (DailyPreferredTimeOverrideViewModels[i].DurationOverride >
                                DailyMaxRunTimeOverrideViewModels[i].DurationOverride)
                            {
                                result = new ValidationResult(
                                    false,
                                    Infrastructure.Passes.Resources.ProjectResources.
                                        PreferredTimeCannotBeGreaterThanMaxTimeError);
                                break;
                            }
                        }
                    }
                }
            }
            // base.Validate runs only after every per-day check has passed.
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Holds one day's start time as a DateTime; Prepare reads only its hour and minute.
        /// </summary>
        public class TimeOverrideViewModel : EditableViewModel
        {
            #region Private Fields

            private DateTime? _timeOverride = null;

            #endregion
            #region Properties

            /// <summary>
            /// Sets the backing field directly and raises no PropertyChanged, unlike the
            /// TimeOverride setter.
            /// </summary>
            public void Populate(DateTime? timeOverride)
            {
                _timeOverride = timeOverride;
            }

            public DateTime? TimeOverride { 
                get { return _timeOverride; }
                set
                {
                    // Notifies only when the value actually changes, unlike the flag setters of
                    // the outer class.
                    if (_timeOverride != value)
                    {
                        _timeOverride = value; 
                        OnPropertyChanged("TimeOverride");
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Same shape as TimeOverrideViewModel, but for one day's duration.
        /// </summary>
        public class DurationOverrideViewModel : EditableViewModel
        {
            #region Private Fields

            private TimeSpan? _durationOverride = null;

            #endregion
            #region Properties

            /// <summary>
            /// Sets the backing field directly and raises no PropertyChanged, unlike the
            /// DurationOverride setter.
            /// </summary>
            public void Populate(TimeSpan? durationOverride)
            {
                _durationOverride = durationOverride;
            }

            public TimeSpan? DurationOverride {
                get { return _durationOverride; }
                set
                {
                    if (_durationOverride != value)
                    {
                        _durationOverride = value;
                        OnPropertyChanged("DurationOverride");
                    }
                }
            }

            #endregion
        }

        #endregion
    }
}
