/*
 * Lets the user pick a time window inside a bounded timeline, with the bounds and the chosen range
 * held as universal-time dependency properties and shown in a selectable time zone. Commands pick
 * the full span, a four-hour window around the current time, or a four-hour window around a time
 * typed in the date editor; each one records which mode produced the range. A direct edit of the
 * range switches the mode to custom. UpdateDynamicTimeRangeSelection re-applies the modes that
 * depend on the bounds or the clock, so callers can refresh the range after the bounds move. The
 * typed time is kept as a local value and is converted through the time zone whenever the zone or
 * the bounds change.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl.Resources;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public partial class TimelineRangeSelector : UserControl, INotifyPropertyChanged
    {
        #region Dependency Properties

        /// <summary>
        /// Start of the selected range, in the same time base as MinimumTime and MaximumTime;
        /// SelectCenteredTimeRange writes it together with RangeEndTime in an order that keeps
        /// start before end.
        /// </summary>
        public static readonly DependencyProperty RangeStartTimeProperty = DependencyProperty.Register(
            "RangeStartTime", typeof (DateTime), typeof (TimelineRangeSelector), new FrameworkPropertyMetadata(DateTime.Today));

        public DateTime RangeStartTime
        {
            get { return (DateTime) GetValue(RangeStartTimeProperty); }
            set { SetValue(RangeStartTimeProperty, value); }
        }

        public static readonly DependencyProperty RangeEndTimeProperty = DependencyProperty.Register(
            "RangeEndTime", typeof(DateTime), typeof(TimelineRangeSelector), new FrameworkPropertyMetadata(DateTime.Today + TimeSpan.FromDays(1)));

        public DateTime RangeEndTime
        {
            get { return (DateTime) GetValue(RangeEndTimeProperty); }
            set { SetValue(RangeEndTimeProperty, value); }
        }

        /// <summary>
        /// Lower bound of the timeline, read as universal time by MinimumTimeLocal; assigned values
        /// are coerced down to a half-hour boundary and changes refresh the local copy.
        /// </summary>
        public static readonly DependencyProperty MinimumTimeProperty = DependencyProperty.Register(
            "MinimumTime", typeof (DateTime), typeof (TimelineRangeSelector), new FrameworkPropertyMetadata(DateTime.Today, OnMinimumTimePropertyChanged, MinimumTimeCoerceValueCallback));
        
        public DateTime MinimumTime
        {
            get { return (DateTime) GetValue(MinimumTimeProperty); }
            set { SetValue(MinimumTimeProperty, value); }
        }
        
        /// <summary>
        /// Upper bound of the timeline, read as universal time by MaximumTimeLocal; assigned values
        /// are coerced to a half-hour boundary and changes refresh the local copy.
        /// </summary>
        public static readonly DependencyProperty MaximumTimeProperty = DependencyProperty.Register(
            "MaximumTime", typeof (DateTime), typeof (TimelineRangeSelector), new FrameworkPropertyMetadata(DateTime.Today + TimeSpan.FromDays(1), OnMaximumTimePropertyChanged, MaximumTimeCoerceValueCallback));

        public DateTime MaximumTime
        {
            get { return (DateTime) GetValue(MaximumTimeProperty); }
            set { SetValue(MaximumTimeProperty, value); }
        }

        /// <summary>
        /// Zone used to turn the universal bounds into local times for display and to turn the
        /// typed local time back into universal time.
        /// </summary>
        public static readonly DependencyProperty TimeZoneProperty = DependencyProperty.Register(
            "TimeZone", typeof (WorldTimeZone), typeof (TimelineRangeSelector), new FrameworkPropertyMetadata((WorldTimeZone) (-1), FrameworkPropertyMetadataOptions.AffectsRender, OnTimeZonePropertyChanged));

        public WorldTimeZone TimeZone
        {
            get { return (WorldTimeZone) GetValue(TimeZoneProperty); }
            set { SetValue(TimeZoneProperty, value); }
        }

        public static readonly DependencyProperty ShowTimeRangeSliderProperty = DependencyProperty.Register(
            "ShowTimeRangeSlider", typeof (bool), typeof (TimelineRangeSelector), new PropertyMetadata(false));
        
        public bool ShowTimeRangeSlider
        {
            get { return (bool) GetValue(ShowTimeRangeSliderProperty); }
            set { SetValue(ShowTimeRangeSliderProperty, value); }
        }

        public static readonly DependencyProperty DefaultTimeZoneProperty = DependencyProperty.Register(
            "DefaultTimeZone", typeof (WorldTimeZone), typeof (TimelineRangeSelector), new PropertyMetadata(WorldTimeZone.MidAtlantic));

        public WorldTimeZone DefaultTimeZone
        {
            get { return (WorldTimeZone) GetValue(DefaultTimeZoneProperty); }
            set { SetValue(DefaultTimeZoneProperty, value); }
        }

        public static readonly DependencyProperty DisplayInternationalTimeZonesProperty = DependencyProperty.Register(
            "DisplayInternationalTimeZones", typeof (bool), typeof (TimelineRangeSelector), new PropertyMetadata(false));

        public bool DisplayInternationalTimeZones
        {
            get { return (bool) GetValue(DisplayInternationalTimeZonesProperty); }
            set { SetValue(DisplayInternationalTimeZonesProperty, value); }
        }

        #endregion

        #region Instance Fields

        /// <summary>
        /// Local time typed for the centered-on-specified-time mode; its universal equivalent is
        /// kept fixed when the time zone changes.
        /// </summary>
        private DateTime _selectionModeSpecifiedTimeLocal;
        private TimeRangeSelectionMode _selectionMode;

        #endregion

        public TimelineRangeSelector()
        {
            InitializeComponent();

            SelectFullRangeCommand = new DelegateCommandEx(SelectFullRangeExecute, true);
            SelectCurrentTimeRangeCommand = new DelegateCommandEx(SelectCurrentTimeRangeExecute, SelectCurrentTimeRangeCanExecute, true);
            SelectSpecifiedTimeRangeCommand = new DelegateCommandEx(SelectSpecifiedTimeRangeExecute, true);
            ShowTimeRangeBarCommand = new DelegateCommandEx(ShowTimeRangeBarExecute, true);
            HideTimeRangeBarCommand = new DelegateCommandEx(HideTimeRangeBarExecute, true);

            // Starts the typed time at the current local time rounded down to the half hour, e.g.
            // 14:47:12 becomes 14:30:00.
            SelectionModeSpecifiedTimeLocal = TruncateTimeToHalfHour(DateTime.Now);
            SelectionMode = TimeRangeSelectionMode.FullRange;
        }

        public DateTime SelectionModeSpecifiedTimeLocal
        {
            get { return _selectionModeSpecifiedTimeLocal; }
            set
            {
                if (_selectionModeSpecifiedTimeLocal != value)
                {
                    _selectionModeSpecifiedTimeLocal = value;
                    OnPropertyChanged("SelectionModeSpecifiedTimeLocal");
                }
            }
        }

        public TimeRangeSelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                if (_selectionMode != value)
                {
                    _selectionMode = value;
                    OnPropertyChanged("SelectionMode");
                }
            }
        }

        /// <summary>
        /// Recomputed on every read from MinimumTime and TimeZone, so it has no stored value and is
        /// announced by name from the bound and zone change callbacks.
        /// </summary>
        public DateTime MinimumTimeLocal
        {
            get { return TimeZone.FromUniversalTime(MinimumTime); }
        }

        public DateTime MaximumTimeLocal
        {
            get { return TimeZone.FromUniversalTime(MaximumTime); }
        }

        /// <summary>
        /// Only the full-range and current-time modes are recomputed; custom and specified-time
        /// selections are left as they are, because they do not follow the bounds or the clock.
        /// </summary>
        public void UpdateDynamicTimeRangeSelection()
        {
            switch(SelectionMode)
            {
                case TimeRangeSelectionMode.CenteredOnCurrentTime:
                    {
                        // Called directly and not through the command, so the execute method
                        // repeats the bounds check itself.
                        SelectCurrentTimeRangeExecute(null);
                        break;
                    }
                case TimeRangeSelectionMode.FullRange:
                    {
                        SelectFullRangeExecute(null);
                        break;
                    }
            }
        }

        public ICommand SelectFullRangeCommand { get; private set; }
        public ICommand SelectCurrentTimeRangeCommand { get; private set; }
        public ICommand SelectSpecifiedTimeRangeCommand { get; private set; }
        public ICommand ShowTimeRangeBarCommand { get; set; }
        public ICommand HideTimeRangeBarCommand { get; set; }

        private void OnRangeEditValueChanging(object sender, EditValueChangingEventArgs e)
        {
            // Equal bounds are taken to mean the control is still initializing, and any range
            // change is allowed through without changing the mode.
            if (MinimumTime == MaximumTime)      // The control is being initialized.
            {
                return;
            }

            var newRange = e.NewValue as TrackBarEditRange;
            
            // Start and end are compared after casting to long, so a range whose ends fall on the
            // same whole value counts as empty and the edit is cancelled.
            if ((long) newRange.SelectionStart == (long) newRange.SelectionEnd)
            {
                e.IsCancel = true;
                e.Handled = true;
                return;
            }
            
            // Any accepted edit of the range, whatever caused it, marks the selection as custom.
            SelectionMode = TimeRangeSelectionMode.CustomRange;
        }

        private static void OnMinimumTimePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TimelineRangeSelector).OnPropertyChanged("MinimumTimeLocal");
            (d as TimelineRangeSelector).OnMinimumOrMaximumTimeChanged();
        }

        private void OnMinimumOrMaximumTimeChanged()
        {
            // Only while the date editor shows a validation error, the typed time is reset to two
            // hours past the new lower bound, in local time.
            if (DateEditControl.HasValidationError)
            {
                SelectionModeSpecifiedTimeLocal = TimeZone.FromUniversalTime(MinimumTime + TimeSpan.FromHours(2));
            }
        }

        private static void OnMaximumTimePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TimelineRangeSelector).OnPropertyChanged("MaximumTimeLocal");
            (d as TimelineRangeSelector).OnMinimumOrMaximumTimeChanged();
        }

        private static void OnTimeZonePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var timelineRangeSelector = d as TimelineRangeSelector;
            timelineRangeSelector.OnPropertyChanged("MinimumTimeLocal");
            timelineRangeSelector.OnPropertyChanged("MaximumTimeLocal");

            // To prevent the displayed local time of timelineRangeSelector.SelectionModeSpecifiedTimeLocal from changing when
            // the time zone is changed, we need to recalculate SelectionModeSpecifiedTimeLocal based on its Universal Time equivalent
            // and the new time zone to which it has been set.

            var oldTimeZone = (WorldTimeZone) e.OldValue;
            var newTimeZone = (WorldTimeZone) e.NewValue;

            // Example: the typed 10:00 in the old zone is turned into universal time, then back
            // into 10:00 plus the offset difference in the new zone, so the same instant stays
            // selected.
            var specifiedTimeUniversalTime = oldTimeZone.ToUniversalTime(timelineRangeSelector.SelectionModeSpecifiedTimeLocal);
            var newSpecifiedTimeLocal = newTimeZone.FromUniversalTime(specifiedTimeUniversalTime);
            timelineRangeSelector.SelectionModeSpecifiedTimeLocal = newSpecifiedTimeLocal;
        }

        private static object MinimumTimeCoerceValueCallback(DependencyObject dependencyObject, object baseValue)
        {
            // Subtracting 30 minutes before truncating moves the bound to an earlier half-hour
            // mark, e.g. 10:15 gives 09:45 and then 09:30, 10:00 gives 09:30, and 10:59 gives
            // 10:29 and then 10:00.
            return TruncateTimeToHalfHour((DateTime) baseValue - TimeSpan.FromMinutes(30));
        }

        private static object MaximumTimeCoerceValueCallback(DependencyObject d, object baseValue)
        {
            var utcDateTime = (DateTime) baseValue;

            DateTime newTime;
            // Minutes above 45 add an hour and others add half an hour before truncating, e.g.
            // 10:50 gives 11:50 and then 11:30, 10:40 gives 11:10 and then 11:00, and 10:15 gives
            // 10:45 and then 10:30.
            if (utcDateTime.Minute > 45)
            {
                newTime = utcDateTime + TimeSpan.FromMinutes(60);
            }
            else
            {
                newTime = utcDateTime + TimeSpan.FromMinutes(30);
            }

            return TruncateTimeToHalfHour(newTime);
        }

        private void SelectFullRangeExecute(object o)
        {
            // Writes the end before the start, and records the mode only after the range is set.
            RangeEndTime = MaximumTime;
            RangeStartTime = MinimumTime;
            SelectionMode = TimeRangeSelectionMode.FullRange;
        }

        private bool SelectCurrentTimeRangeCanExecute(object o)
        {
            // The bounds are compared against universal time; the command is enabled only while
            // now lies inside the timeline.
            var now = DateTime.UtcNow;
            return (MinimumTime <= now && now <= MaximumTime);
        }

        private void SelectCurrentTimeRangeExecute(object o)
        {
            var now = DateTime.UtcNow;

            if (MinimumTime > now || now > MaximumTime)
            {
                return;
            }

            // The window is centered on now rounded down to the half hour.
            SelectCenteredTimeRange(TruncateTimeToHalfHour(DateTime.UtcNow));
            SelectionMode = TimeRangeSelectionMode.CenteredOnCurrentTime;
        }

        private void SelectSpecifiedTimeRangeExecute(object o)
        {
            // Validates first so the editor's error state is current, then parses the text the
            // editor shows and not its bound value.
            DateEditControl.DoValidate();

            DateTime specifiedTimeLocal;
            if (!DateTime.TryParse(DateEditControl.DisplayText, out specifiedTimeLocal))
            {
                return;
            }

            // A time outside the local bounds is ignored, and the mode and range stay as they
            // were.
            if (MinimumTimeLocal > specifiedTimeLocal || specifiedTimeLocal > MaximumTimeLocal)
            {
                return;
            }

            // Writes the field directly, so no change notification is raised for the typed time
            // here.
            _selectionModeSpecifiedTimeLocal = specifiedTimeLocal;
            // The local time is converted to universal time before centering, because the range
            // and the bounds are universal.
            SelectCenteredTimeRange(TruncateTimeToHalfHour(TimeZone.ToUniversalTime(_selectionModeSpecifiedTimeLocal)));
            SelectionMode = TimeRangeSelectionMode.CenteredOnSpecifiedTime;
        }

        private void SelectCenteredTimeRange(DateTime midTime)
        {
            // Builds a window of up to two hours on each side, clamped to the bounds; e.g. mid
            // 10:00 with bounds 09:00 to 20:00 gives 09:00 to 12:00.
            var midTimeUpperBound = midTime + TimeSpan.FromHours(2);
            if (midTimeUpperBound > MaximumTime)
            {
                midTimeUpperBound = MaximumTime;
            }

            var midTimeLowerBound = midTime - TimeSpan.FromHours(2);
            if (midTimeLowerBound < MinimumTime)
            {
                midTimeLowerBound = MinimumTime;
            }

            // The order of the two writes keeps start before end at every step: when the new end
            // is at or before the current start, the start moves first, otherwise the end moves
            // first.
            if (midTimeUpperBound <= RangeStartTime)
            {
                // If midTimeUpperBound is less than current range start time, set the range start time first to avoid 
                // a Dev Express (?) exception getting thrown when RangeEndTime is still less than RangeStartTime.

                RangeStartTime = midTimeLowerBound;
                RangeEndTime = midTimeUpperBound;
            }
            else
            {
                // If the new upper bound is larger than the RangeStartTime, then when the range end time is set,
                // the range startime will already have the necessary changed applied.

                RangeEndTime = midTimeUpperBound;
                RangeStartTime = midTimeLowerBound;
            }
        }

        private void ShowTimeRangeBarExecute(object o)
        {
            ShowTimeRangeSlider = true;
        }

        private void HideTimeRangeBarExecute(object o)
        {
            ShowTimeRangeSlider = false;
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            var propertyChangedHandler = PropertyChanged;
            if (propertyChangedHandler != null)
            {
                var propertyArgs = new PropertyChangedEventArgs(propertyName);
                propertyChangedHandler(this, propertyArgs);
            }
        }

        #endregion

        private void OnSpecifiedTimeDateEditKeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the specified-time command directly, without checking CanExecute first.
            if (e.Key == Key.Return)
            {
                SelectSpecifiedTimeRangeCommand.Execute(null);
            }
        }

        private static DateTime TruncateTimeToHalfHour(DateTime time)
        {
            // Drops seconds and sub-second ticks and snaps minutes to 0 or 30; the new DateTime is
            // built without a Kind, so the result's Kind is Unspecified whatever the input's Kind
            // was.
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute >= 30 ? 30 : 0, 0);
        }
    }
}
