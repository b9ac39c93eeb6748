/*
 * Holds one row of a route scoreboard: a current value with its change indicators, seven weekday
 * values, and a minimum, maximum and average, each exposed both raw and as a display string.
 * Setting Value keeps the old value and, when the owning RouteScoreboardViewModel allows it, asks
 * ManifestCalculator for a difference ratio that drives ShowPercent and the up or down arrow.
 * Weekday values can be set by property or by index through DayOfWeekValues, whose change handler
 * forwards each replaced slot to the matching property. Every setter raises notifications for its
 * raw property and its string twin, and every string comes from FormatAsString, which uses
 * Precision for doubles.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.Temporal;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels {
    public class RouteScoreboardItemViewModel : BaseViewModel {

        private object _value;
        /// <summary>
        /// Not exposed; it holds what Value held before its last change and is the second input to
        /// the difference ratio.
        /// </summary>
        private object _previousValue;
        private object _mondayValue;
        private object _tuesdayValue;
        private object _wednesdayValue;
        private object _thursdayValue;
        private object _fridayValue;
        private object _saturdayValue;
        private object _sundayValue;
        private object _minimum;
        private object _maximum;
        private object _average;
        private string _title;
        private bool _showPercent;
        private double _differenceRatio;
        private bool _showUpArrow;
        private bool _showDownArrow;
        /// <summary>
        /// Threshold on the absolute difference ratio: 0.01 or more shows the percent and an arrow,
        /// so a ratio of 0.004 or -0.009 shows nothing while -0.01 shows the down arrow.
        /// </summary>
        private const double _minDifferenceRatioToDisplay = 0.01;
        /// <summary>
        /// May be null, in which case the Value setter never shows a percent or an arrow.
        /// </summary>
        private RouteScoreboardViewModel _scoreboardViewModel;

        public RouteScoreboardItemViewModel(RouteScoreboardViewModel scoreboardViewModel) {
            Precision = 2;
            _scoreboardViewModel = scoreboardViewModel;
            // Seven slots, Monday at 0 through Sunday at 6 as the change handler maps them; they
            // must exist before any index is written, since ObservableCollection throws when an
            // index is at or past Count.
            DayOfWeekValues = new ObservableCollection<object>() { null, null, null, null, null, null, null };
            // Subscribing after the initializer means the seven initial adds raise nothing here;
            // the handler would ignore Add actions anyway.
            DayOfWeekValues.CollectionChanged += DayOfWeekValuesCollectionChanged;
        }

        #region Methods

        /// <summary>
        /// Clears the row for reuse. Value = null runs first because its setter copies the old
        /// value into _previousValue and updates the indicators; the next line then drops that
        /// copy. ShowPercent = false also clears both arrows through its setter.
        /// </summary>
        public void Reset() {
            Value = null;
            _previousValue = null;
            Minimum = null;
            Maximum = null;
            Average = null;
            ShowPercent = false;
            ResetDayOfWeekValues();
        }

        public void ResetDayOfWeekValues() {
            // Writing each slot by index raises a Replace notification, so the handler also sets
            // MondayValue through SundayValue to null; a slot that is already null still raises
            // Replace, but that property's setter then sees no change.
            for (int i = 0; i <= 6; i++) {
                DayOfWeekValues[i] = null;
            }
        }

        /// <summary>
        /// Raises the Title notification without changing _title, so bindings re-read the current
        /// text.
        /// </summary>
        public void RefreshTitle() {
            OnPropertyChanged("Title");
        }

        #endregion

        #region Properties

        public string Identifier { get; set; }

        public string Title {
            get { return _title; }
            set {
                // String != compares text, so assigning equal text raises nothing.
                if (Title != value) {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public object Value {
            get { return _value; }
            set {
                // The != test on object operands compares references, so a newly boxed number
                // equal to the current one still counts as a change, moves the current value into
                // _previousValue and recomputes the indicators.
                if (_value != value) {
                    _previousValue = _value;
                    _value = value;

                    // If scoreboard allows showing of percent change, calculate and display it.
                    // Note that a user preference is not used in this case.
                    if (_scoreboardViewModel != null && _scoreboardViewModel.ShowPercentDiffOnValueChange) {
                        // The ratio is computed from the new value and the one it replaced; its
                        // formula is ManifestCalculator's.
                        DifferenceRatio = ManifestCalculator.CalculateDifferenceRatio(_value, _previousValue);

                        // Only display percent & corresponding up/down arrow if percent diff is bigger than a threshold.                        
                        if (Math.Abs(DifferenceRatio) >= _minDifferenceRatioToDisplay) {
                            ShowPercent = true;

                            // If it's bigger than 0, show up arrow(assuming growth is natural). Otherwise show down arrow.
                            if (DifferenceRatio > 0) {
                                // Past the threshold the ratio is at least 0.01 or at most -0.01,
                                // so 0.05 selects the up arrow and -0.05 the down arrow; the other
                                // arrow is cleared so both never show at once.
                                ShowUpArrow = true; ShowDownArrow = false;
                            }
                            else {
                                ShowDownArrow = true; ShowUpArrow = false;
                            }
                        }
                        else {
                            // ShowPercent = false already clears both arrows in its setter; the
                            // explicit assignments keep them cleared even when ShowPercent was
                            // already false and its setter did nothing.
                            ShowPercent = false; ShowUpArrow = false; ShowDownArrow = false;
                        }
                    }
                    else {
                        // Reached when _scoreboardViewModel is null or its
                        // ShowPercentDiffOnValueChange is false; DifferenceRatio then keeps its
                        // last computed number.
                        ShowPercent = false; ShowUpArrow = false; ShowDownArrow = false;
                    }

                    // Raised after all indicator updates, together with ValueString, since
                    // ValueString is computed from _value and has no setter of its own.
                    OnPropertyChanged("Value");
                    OnPropertyChanged("ValueString");
                }
            }
        }

        public string ValueString {
            get { return FormatAsString(_value); }
        }

        /// <summary>
        /// Set directly or through DayOfWeekValues[0]; setting this property does not write back
        /// into DayOfWeekValues, so the two can differ after a direct set.
        /// </summary>
        public object MondayValue {
            get { return _mondayValue; }
            set {
                if (_mondayValue != value) {
                    _mondayValue = value;
                    OnPropertyChanged("MondayValue");
                    OnPropertyChanged("MondayValueString");
                }
            }
        }

        /// <summary>
        /// Like every weekday string, it has no field and refreshes in the UI only because its raw
        /// property's setter raises its name.
        /// </summary>
        public string MondayValueString {
            get { return FormatAsString(MondayValue); }
        }

        public object TuesdayValue {
            get { return _tuesdayValue; }
            set {
                if (_tuesdayValue != value) {
                    _tuesdayValue = value;
                    OnPropertyChanged("TuesdayValue");
                    OnPropertyChanged("TuesdayValueString");
                }
            }
        }

        public string TuesdayValueString {
            get { return FormatAsString(TuesdayValue); }
        }

        public object WednesdayValue {
            get { return _wednesdayValue; }
            set {
                if (_wednesdayValue != value) {
                    _wednesdayValue = value;
                    OnPropertyChanged("WednesdayValue");
                    OnPropertyChanged("WednesdayValueString");
                }
            }
        }

        public string WednesdayValueString {
            get { return FormatAsString(WednesdayValue); }
        }

        public object ThursdayValue {
            get { return _thursdayValue; }
            set {
                if (_thursdayValue != value) {
                    _thursdayValue = value;
                    OnPropertyChanged("ThursdayValue");
                    OnPropertyChanged("ThursdayValueString");
                }
            }
        }

        public string ThursdayValueString {
            get { return FormatAsString(ThursdayValue); }
        }

        public object FridayValue {
            get { return _fridayValue; }
            set {
                if (_fridayValue != value) {
                    _fridayValue = value;
                    OnPropertyChanged("FridayValue");
                    OnPropertyChanged("FridayValueString");
                }
            }
        }

        public string FridayValueString {
            get { return FormatAsString(FridayValue); }
        }

        public object SaturdayValue {
            get { return _saturdayValue; }
            set {
                if (_saturdayValue != value) {
                    _saturdayValue = value;
                    OnPropertyChanged("SaturdayValue");
                    OnPropertyChanged("SaturdayValueString");
                }
            }
        }

        public string SaturdayValueString {
            get { return FormatAsString(SaturdayValue); }
        }

        public object SundayValue {
            get { return _sundayValue; }
            set {
                if (_sundayValue != value) {
                    _sundayValue = value;
                    OnPropertyChanged("SundayValue");
                    OnPropertyChanged("SundayValueString");
                }
            }
        }

        public string SundayValueString {
            get { return FormatAsString(SundayValue); }
        }

        public object Minimum {
            get { return _minimum; }
            set {
                if (_minimum != value) {
                    _minimum = value;
                    OnPropertyChanged("Minimum");
                    OnPropertyChanged("MinimumString");
                }
            }
        }

        /// <summary>
        /// Minimum, maximum and average use the same FormatAsString rules as the weekday values, so
        /// a double 3.14159 at Precision 2 reads 3.14.
        /// </summary>
        public string MinimumString {
            get { return FormatAsString(_minimum); }
        }

        public object Maximum {
            get { return _maximum; }
            set {
                if (_maximum != value) {
                    _maximum = value;
                    OnPropertyChanged("Maximum");
                    OnPropertyChanged("MaximumString");
                }
            }
        }

        public string MaximumString {
            get { return FormatAsString(_maximum); }
        }

        public object Average {
            get { return _average; }
            set {
                if (_average != value) {
                    _average = value;
                    OnPropertyChanged("Average");
                    OnPropertyChanged("AverageString");
                }
            }
        }

        public string AverageString {
            get { return FormatAsString(_average); }
        }

        /// <summary>
        /// Changes only when the scoreboard allows percent display; its setter raises nothing for
        /// ShowPercent or the arrows, which the Value setter sets itself.
        /// </summary>
        public double DifferenceRatio {
            get { return _differenceRatio; }
            set {
                if (_differenceRatio != value) {
                    _differenceRatio = value;
                    OnPropertyChanged("DifferenceRatio");
                }
            }
        }

        /// <summary>
        /// Turning ShowPercent off also clears both arrows before its own notification is raised;
        /// turning it on leaves the arrows to the caller.
        /// </summary>
        public bool ShowPercent {
            get { return _showPercent; }
            set {
                if (_showPercent != value) {
                    _showPercent = value;

                    if (!_showPercent) {
                        ShowUpArrow = false;
                        ShowDownArrow = false;
                    }
                    OnPropertyChanged("ShowPercent");
                }
            }
        }

        public bool ShowUpArrow {
            get { return _showUpArrow; }
            set {
                if (_showUpArrow != value) {
                    _showUpArrow = value;
                    OnPropertyChanged("ShowUpArrow");
                }
            }
        }

        public bool ShowDownArrow {
            get { return _showDownArrow; }
            set {
                if (_showDownArrow != value) {
                    _showDownArrow = value;
                    OnPropertyChanged("ShowDownArrow");
                }
            }
        }

        /// <summary>
        /// Decimal places used for doubles in FormatAsString, 2 unless changed; changing it raises
        /// no notification, so existing strings keep their old format until their source property
        /// changes.
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// Index view of the seven weekday values, kept in step with the named properties only from
        /// collection to property.
        /// </summary>
        public ObservableCollection<object> DayOfWeekValues { get; set; }

        #endregion

        #region Event Handlers

        private void DayOfWeekValuesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Only index assignment matters: ObservableCollection raises Replace for it with the
            // written item and its index, while adds, removes, moves and resets are ignored.
            if (e.Action != NotifyCollectionChangedAction.Replace) return;

            foreach (var newItem in e.NewItems) {
                // Each new item goes to the day at NewStartingIndex, 0 for Monday up to 6 for
                // Sunday; an index outside 0 to 6 sets nothing.
                switch (e.NewStartingIndex) {
                    case 0:
                        MondayValue = newItem;
                        break;
                    case 1:
                        TuesdayValue = newItem;
                        break;
                    case 2:
                        WednesdayValue = newItem;
                        break;
                    case 3:
                        ThursdayValue = newItem;
                        break;
                    case 4:
                        FridayValue = newItem;
                        break;
                    case 5:
                        SaturdayValue = newItem;
                        break;
                    case 6:
                        SundayValue = newItem;
                        break;
                }
            }
        }

        #endregion

        #region Helper Methods

        private string FormatAsString(object value) {
            // Null, and so every cleared value, shows as an empty string.
            if (value == null) return "";

            // TimeSpans go through the ToTotalHourString extension with the flags given.
            if (value is TimeSpan)
                return ((TimeSpan)value).ToTotalHourString(true, false, true);
            
            // Only double gets Precision: with Precision 2 the format becomes {0:N2}, so 1234.5 is
            // written 1,234.50 under an en-US current culture, with group separators and exactly
            // two decimals.
            if (value is double)
                return string.Format("{0:N" + Precision.ToString() + "}", value);

            // DayOfWeek values are shown through the ToLocalizedString extension rather than as
            // the enum name.
            if (value is DayOfWeek)
                return ((DayOfWeek)value).ToLocalizedString();

            // Any other type, including int, float, decimal and string, uses its own ToString, so
            // an int 5 shows as 5 regardless of Precision.
            return value.ToString();
        }

        #endregion

    }
}
