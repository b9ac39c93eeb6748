/*
 * Backs the form for a single service pattern of one of two kinds. A day-of-week pattern has
 * selected weekdays, a weekly repeat count and a percentage per day; a time-period pattern has a
 * count of time units. Populate copies an entity into the fields and rebuilds one DayInfo row per
 * weekday, Validate checks the form, and PrepareItem writes it back into an entity. Every row
 * change reruns AutoGeneratePercentsExecute, which spreads what the locked days leave of 100 over
 * the selected unlocked days.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Linq;
using System;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using Fenrario.Base.Temporal;
using DayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternViewModel : EntityViewModel<ServicePattern>
    {
        #region construction and initialization

        public ServicePatternViewModel(SingleRegionContext regionContext, IEntityCache<ServicePattern> entityCache)
        {
            _entityCache = entityCache;
            // The business unit key is captured once here and stamped onto every entity that
            // PrepareItem fills.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            AutoGeneratePercentsCommand = new DelegateCommand(AutoGeneratePercentsExecute);
            LockPercentCommand = new DelegateCommand<DayInfo>(LockPercentExecute);
            // The weekday rows are built at once, so DayInfos is populated even before Populate
            // runs.
            ResetDayInfo();
        }

        #endregion

        #region properties
        #region fields

        private IEntityCache<ServicePattern> _entityCache;
        private long _businessUnitEntityKey;
        private string _identifier;
        private string _description;
        private int _numberOfWeeksInPattern;
        private int _numberOfTimeUnitsInPattern;
        private ObservableCollection<DayInfo> _dayInfos;
        private bool _isDayOfWeekPatternType;

        #endregion

        public string Identifier
        {
            get { return _identifier; }
            set
            {
                _identifier = value;
                OnPropertyChanged("Identifier");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public bool IsDayOfWeekPatternType
        {
            get { return _isDayOfWeekPatternType; }
            set
            {
                _isDayOfWeekPatternType = value;
                OnPropertyChanged("IsDayOfWeekPatternType");
            }
        }

        public int NumberOfWeeksInPattern
        {
            get { return _numberOfWeeksInPattern; }
            set
            {
                _numberOfWeeksInPattern = value;
                OnPropertyChanged("NumberOfWeeksInPattern");
            }
        }

        public int NumberOfTimeUnitsInPattern
        {
            get { return _numberOfTimeUnitsInPattern; }
            set
            {
                _numberOfTimeUnitsInPattern = value;
                OnPropertyChanged("NumberOfTimeUnitsInPattern");
            }
        }

        /// <summary>
        /// The getter creates an empty collection on first read and never returns null;
        /// ResetDayInfo relies on this after setting it to null.
        /// </summary>
        public ObservableCollection<DayInfo> DayInfos
        {
            get
            {
                if (_dayInfos == null)
                {
                    _dayInfos = new ObservableCollection<DayInfo>();
                }
                return _dayInfos;
            }
            set
            {
                if (_dayInfos != value)
                {
                    _dayInfos = value;
                    OnPropertyChanged("DayInfos");
                }
            }
        }

        public DayOfWeekFlags DaysOfWeek
        {
            get
            {
                // Folds together the flags of the selected days, starting from None, so with no
                // day selected the result is None.
                return DayInfos
                    .Where(di => di.DaySelected)
                    .Select(di => di.DayOfWeek.ToDayOfWeekFlags())
                    .Aggregate(DayOfWeekFlags.None, (sum, value) => sum ^ value);
            }
        }

        #region commands
        public ICommand AutoGeneratePercentsCommand { get; set; }
        public ICommand LockPercentCommand { get; set; }
        #endregion
        /// <summary>
        /// Loaded from an existing entity; a deleted pattern fails at the first check in Validate.
        /// </summary>
        public bool IsDeleted { get; set; }

        #endregion

        #region methods

        #region command methods

        private void LockPercentExecute(DayInfo info)
        {
            // Locking a row fires its PropertyChanged, which reruns the spread so that the other
            // unlocked selected days absorb the difference.
            info.PercentLocked = true;
        }

        #endregion


        /// <summary>
        /// Replaces the rows with one subscribed DayInfo per value of the model DayOfWeek enum,
        /// each unselected, unlocked and at 0 percent.
        /// </summary>
        private void ResetDayInfo()
        {
            // Setting null makes the DayInfos getter supply a fresh collection on the next read.
            DayInfos = null;
            foreach (Fenrario.Apex.Client.Common.Core.Models.DayOfWeek day in Enum.GetValues(typeof(Fenrario.Apex.Client.Common.Core.Models.DayOfWeek)))
            {
                var dayInfo = new DayInfo(this)
                {
                    DayOfWeek = day
                };

                dayInfo.PropertyChanged += dayInfo_PropertyChanged;

                DayInfos.Add(dayInfo);
            }
        }

        /// <summary>
        /// Any property change on any row triggers a recalculation, whichever property changed.
        /// </summary>
        private void dayInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            AutoGeneratePercentsCommand.Execute(null);
        }

        /// <summary>
        /// Locked selected days keep their Percent. The remainder of 100 goes to the selected
        /// unlocked days in DayInfos order, and unselected days are reset.
        /// </summary>
        private void AutoGeneratePercentsExecute()
        {
            var selectedDayInfos = DayInfos.Where(di => di.DaySelected).ToList();
            var lockedDayInfos = selectedDayInfos.Where(di => di.PercentLocked).ToList();
            var totalLocked = lockedDayInfos.Sum(di => (int)di.Percent);
            // The remainder is clamped at 0 when the locked days already exceed 100; for example,
            // locks of 70 and 50 leave 0 for the rest.
            var totalUnlocked = 100 - totalLocked;
            if (totalUnlocked < 0) totalUnlocked = 0;
            var totalUnlockedDays = selectedDayInfos.Count() - lockedDayInfos.Count();

            int index = 0;
            foreach (var dayInfo in DayInfos)
            {
                if (!dayInfo.DaySelected)
                {
                    // An unselected day loses its lock and its share, so selecting it again starts
                    // it unlocked.
                    dayInfo.PercentLocked = false;
                    dayInfo.Percent = 0;
                }
                else if (!dayInfo.PercentLocked)
                {
                    // The handler is detached while Percent is written, so this write does not
                    // re-enter the method; it is reattached right after.
                    dayInfo.PropertyChanged -= dayInfo_PropertyChanged;

                    // With k = index + 1, T = totalUnlocked and n = totalUnlockedDays, each share
                    // is the rounded k*T/n minus the rounded (k-1)*T/n. Rounding comes from adding
                    // n/2 before integer division, so the shares are whole numbers and sum exactly
                    // to T. For example, T=100 and n=3 gives 33-0, 67-33 and 100-67, which is 33,
                    // 34, 33. This branch runs only for a selected unlocked day, so n is at least
                    // 1 here.
                    dayInfo.Percent = ((index + 1) * totalUnlocked + (totalUnlockedDays / 2))
                        / totalUnlockedDays - (index * totalUnlocked + (totalUnlockedDays / 2))
                        / totalUnlockedDays;
                    index++;

                    dayInfo.PropertyChanged += dayInfo_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: deleted flag, identifier,
        /// description, then either the day-of-week rules or the time-unit count.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (IsDeleted)
            {
                return new ValidationResult(false, ProjectResources.DeletedServicePatternCanNotBeEdited);
            }

            ValidationResult result =
                ServicePattern.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (result.IsValid == false)
            {
                return result;
            }

            result = ServicePattern.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (result.IsValid == false)
            {
                return result;
            }

            if (IsDayOfWeekPatternType)
            {
                result = ServicePattern.DaysOfWeekValidator.Validate(DaysOfWeek, CultureInfo.CurrentUICulture);
                if (result.IsValid == false)
                {
                    return result;
                }

                int total = 0;
                foreach (var di in DayInfos)
                {
                    // Every row's Percent is range-checked, selected or not. Only selected rows
                    // count toward the total, and each is truncated to int.
                    result = ServicePattern.DayOfWeekPercentValidator.Validate(di.Percent, CultureInfo.CurrentUICulture);
                    if (result.IsValid == false)
                    {
                        return result;
                    }
                    if (di.DaySelected)
                    {
                        total += (int)di.Percent;
                    }
                }

                // The selected percentages must total exactly 100; 33, 34 and 33 pass, while 33,
                // 33 and 33 fail.
                if (total != 100)
                {
                    return new ValidationResult(false, DayOfWeekServicePatternEditView.PercentTotalTitle);
                }

                // More than one selected day is allowed only when the pattern repeats every week.
                if (DayInfos.Count(d => d.DaySelected) > 1 && NumberOfWeeksInPattern != 1)
                {
                    return new ValidationResult(false, DayOfWeekServicePatternEditView.PatternMustRepeatWeeklyWithMultipleDaysTitle);
                }

                // The week count is checked last, so its result becomes the overall result once
                // every earlier check has passed.
                result = ServicePattern.NumberOfWeeksInPatternValidator.Validate(NumberOfWeeksInPattern, CultureInfo.CurrentUICulture);
            }
            else
            {
                result = ServicePattern.NumberOfTimeUnitsInPatternValidator.Validate(NumberOfTimeUnitsInPattern, CultureInfo.CurrentUICulture);
            }

            return result;
        }

        /// <summary>
        /// For an existing entity, the form is filled from the entity and its runtime subtype
        /// decides the pattern kind. For a new one, the kind comes from item.PatternType and both
        /// counts start at 1. The day rows are then rebuilt, and for existing entities the stored
        /// days and percentages are restored.
        /// </summary>
        public override void Populate(ServicePattern item, EntityEditState editState, Collection<ServicePattern> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
                IsDeleted = item.IsDeleted;
                // This is an exact type comparison, so a subclass of either pattern type matches
                // neither branch and leaves the counts and kind as they were.
                if (item.GetType() == typeof(DayOfWeekServicePattern))
                {
                    var dayOfWeekServicePattern = (DayOfWeekServicePattern)item;
                    NumberOfWeeksInPattern = dayOfWeekServicePattern.NumberOfWeeksInPattern;
                    NumberOfTimeUnitsInPattern = 0;

                    // The subtype's days are copied onto the item's own DaysOfWeekProperty, which
                    // the restore loop below reads.
                    item.DaysOfWeekProperty = dayOfWeekServicePattern.DaysOfWeek;
                    IsDayOfWeekPatternType = true;
                }
                else if (item.GetType() == typeof(TimePeriodServicePattern))
                {
                    var timePeriodServicePattern = (TimePeriodServicePattern)item;
                    NumberOfWeeksInPattern = 0;
                    NumberOfTimeUnitsInPattern = timePeriodServicePattern.NumberOfTimeUnitsInPattern;
                    IsDayOfWeekPatternType = false;
                }
            }
            else
            {
                Identifier = string.Empty;
                IsDayOfWeekPatternType = item.PatternType == ServicePatternType.DayOfWeek;
                NumberOfWeeksInPattern = 1;
                NumberOfTimeUnitsInPattern = 1;
            }
            
            Description = item.Description ?? string.Empty;
            // Rebuilding the rows discards any earlier selection before the restore below.
            ResetDayInfo();

            if (base.EditState == EntityEditState.Existing)
            {
                int index = 0;
                // Walks System.DayOfWeek in enum order from Sunday to Saturday, the same order
                // PrepareItem uses when it builds PercentQuantitiesPerVisit. The n-th array entry
                // therefore belongs to the n-th set day in that order. Rows are matched on equal
                // integer values of the two DayOfWeek enums.
                foreach (System.DayOfWeek day in Enum.GetValues(typeof(System.DayOfWeek)))
                {
                    if (item.DaysOfWeekProperty.IsSet(day))
                    {
                        var dayInfo = DayInfos.First(di => (int)di.DayOfWeek == (int)day);
                        if (dayInfo != null)
                        {
                            // Selecting the day triggers a recalculation; locking it and then
                            // writing the stored percent keeps later recalculations from
                            // overwriting it. For example, stored Monday and Thursday with [40,
                            // 60] give Monday 40 and Thursday 60.
                            dayInfo.DaySelected = true;
                            dayInfo.PercentLocked = true;
                            // Without stored percentages, the restored days keep whatever share
                            // the recalculations assigned before they were locked.
                            if (item.PercentQuantitiesPerVisit != null)
                            {
                                dayInfo.Percent = item.PercentQuantitiesPerVisit[index++];
                            }
                        }
                    }
                }
            }

            // Cleared last, after all of the setters above have run.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the form onto the entity after the base preparation. Business unit, identifier
        /// and description are always written, then the day-of-week or time-period fields according
        /// to IsDayOfWeekPatternType.
        /// </summary>
        public override void PrepareItem(ref ServicePattern item)
        {
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;

            if (IsDayOfWeekPatternType)
            {
                item.PatternType = ServicePatternType.DayOfWeek;
                item.DaysOfWeekProperty = DaysOfWeek;
                item.NumberOfWeeksInPatternProperty = NumberOfWeeksInPattern;

                // Per-day percentages are stored only when more than one day is set; with a single
                // day, the item's PercentQuantitiesPerVisit is left untouched.
                if (item.DaysOfWeekProperty.GetDays().Count() > 1)
                {
                    var percentQuantitiesPerVisit = new List<int>();
                    // This is the same Sunday-to-Saturday walk as in Populate, so the n-th value
                    // belongs to the n-th set day. For example, Tuesday 30 and Friday 70 give [30,
                    // 70].
                    foreach (System.DayOfWeek day in Enum.GetValues(typeof(System.DayOfWeek)))
                    {
                        if (item.DaysOfWeekProperty.IsSet(day))
                        {
                            var dayInfo = DayInfos.First(di => (int)di.DayOfWeek == (int)day);
                            if (dayInfo != null)
                            {
                                // The double Percent is truncated to int when stored.
                                percentQuantitiesPerVisit.Add((int)dayInfo.Percent);
                            }
                        }
                    }
                    if (percentQuantitiesPerVisit.Any())
                    {
                        item.PercentQuantitiesPerVisit = percentQuantitiesPerVisit.ToArray();
                    }
                }
            }
            else
            {
                item.PatternType = ServicePatternType.TimePeriod;
                item.NumberOfTimeUnitsInPatternProperty = NumberOfTimeUnitsInPattern;
            }

            // Cleared once the entity holds the form's values.
            HasUnsavedChanges = false;
        }
        #endregion

        #region DayInfo class
        /// <summary>
        /// One weekday row of the form. Each setter acts only when the value actually changes and
        /// then notifies both the row's own listeners and the owning view model under DayInfos.
        /// Assigning the same value therefore neither recalculates nor refreshes bindings.
        /// </summary>
        public class DayInfo : INotifyPropertyChanged
        {
            public DayInfo(ServicePatternViewModel dayOfWeekServicePatternViewModel)
            {
                ViewModel = dayOfWeekServicePatternViewModel;
            }

            /// <summary>
            /// The owning view model, which each setter notifies under DayInfos so that bindings on
            /// the collection refresh.
            /// </summary>
            public ServicePatternViewModel ViewModel { get; private set; }
                
            public event PropertyChangedEventHandler PropertyChanged;

            public void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public Fenrario.Apex.Client.Common.Core.Models.DayOfWeek DayOfWeek { get; set; }

            private bool _daySelected;

            public bool DaySelected
            {
                get { return _daySelected; }
                set
                {
                    if (_daySelected != value)
                    {
                        _daySelected = value;
                        NotifyPropertyChanged("DaySelected");
                        ViewModel.OnPropertyChanged("DayInfos");
                    }
                }
            }

            private double _percent;

            public double Percent
            {
                get { return _percent; }
                set
                {
                    if (_percent != value)
                    {
                        _percent = value;
                        NotifyPropertyChanged("Percent");
                        ViewModel.OnPropertyChanged("DayInfos");
                    }
                }
            }

            private bool _percentLocked;

            public bool PercentLocked
            {
                get { return _percentLocked; }
                set
                {
                    if (_percentLocked != value)
                    {
                        _percentLocked = value;
                        NotifyPropertyChanged("PercentLocked");
                        ViewModel.OnPropertyChanged("DayInfos");
                    }
                }
            }

            public string AbbreviatedDayName
            {
                get
                {
                    if (DateTimeFormatInfo.CurrentInfo == null)
                    {
                        // Without current format info, the enum member name is shown instead.
                        return DayOfWeek.ToString();
                    }
                    // The culture's names are indexed by the enum's integer value, and that array
                    // starts at Sunday. The shown name is right only while the model enum numbers
                    // Sunday as 0.
                    return DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[(int)DayOfWeek];
                }
            }
        }

        #endregion
    }
}
