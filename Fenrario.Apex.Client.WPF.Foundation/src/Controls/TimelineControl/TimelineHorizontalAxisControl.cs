/*
 * Draws a time axis from MinimumTime to MaximumTime with vertical tick marks, HH:mm time labels
 * and a row of date labels. Both bounds go through TimeZone.FromUniversalTime, so they are handled
 * as universal times while labels and tick alignment follow the zone's local clock. Each OnRender
 * picks TickMarkTimeInterval from the width and the cached label size. The date and tick helpers
 * then walk the range in 15-minute steps, keep the steps that fall on that interval and place them
 * with RectForTime. Cached label sizes also set MeasureOverride's height, and setting
 * ParentGridControl binds Margin to the grid's group indent and scrollbar.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Xpf.Grid;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    /// <summary>
    /// Control that renders a horizontal axis with times based on the MinimumTime and MaximumTime properties.
    /// </summary>
    public class TimelineHorizontalAxisControl : Canvas
    {
        /// <summary>
        /// Measured sizes of a sample date label and a sample time label, filled by
        /// CalculateLabelSizes; they set the measured height, the tick-interval choice and the
        /// spacing between date labels.
        /// </summary>
        private Size _dateLabelSize;
        private Size _timeLabelSize;

        /// <summary>
        /// Typefaces cached for the label helpers; GetFormattedTimeLabel and GetFormattedDateLabel
        /// read them, so they must be built before either helper is called.
        /// </summary>
        private Typeface _timeLabelTypeFace;
        private Typeface _dateLabelTypeFace;

        /// <summary>
        /// Smallest tick interval and also the step both render loops advance by, so every interval
        /// CalculateTickMarkTimeInterval returns (15 or 30 minutes, 1 to 12 hours, whole days) is a
        /// multiple of it.
        /// </summary>
        private const int _minimumMinutesPerTickMark = 15;

        #region public static properties

        public static readonly FontFamily DefaultFontFamily = new FontFamily(@"Verdana");
        public static readonly FontStyle DefaultFontStyle = FontStyles.Normal;
        public static readonly double DefaultFontSize = 11d;
        public static readonly FontWeight DefaultFontWeight = FontWeights.Normal;

        public static readonly Brush DefaultTickMarkBrush = Brushes.Gray;
        public static readonly DashStyle DefaultTickMarkDashStyle = DashStyles.Solid;

        #endregion

        #region static properties

        /// <summary>
        /// The range and display properties marked AffectsRender rerun OnRender when changed, and
        /// with it the interval choice.
        /// </summary>
        public static readonly DependencyProperty MinimumTimeProperty =
            DependencyProperty.Register(
                "MinimumTime", typeof (DateTime),
                typeof (TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DateTime.Today, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MaximumTimeProperty =
            DependencyProperty.Register(
                "MaximumTime", typeof (DateTime),
                typeof (TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DateTime.Today + TimeSpan.FromDays(1), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty TimeZoneProperty =
            DependencyProperty.Register(
                "TimeZone", typeof (WorldTimeZone),
                typeof (TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(WorldTimeZone.UTC, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ShowTimeLabelsProperty =
            DependencyProperty.Register(
                "ShowTimeLabels", typeof(bool),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Also AffectsMeasure because MeasureOverride adds the date row's height only while this
        /// is true.
        /// </summary>
        public static readonly DependencyProperty ShowDateLabelsProperty =
            DependencyProperty.Register(
                "ShowDateLabels", typeof(bool),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty DateLabelPositionProperty =
            DependencyProperty.Register(
                "DateLabelPosition", typeof(DateLabelPosition),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DateLabelPosition.AboveTickMarks, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Each font property's change callback rebuilds the cached typefaces and label sizes
        /// before the next render uses them.
        /// </summary>
        public static readonly DependencyProperty DateFontFamilyProperty =
            DependencyProperty.Register(
                "DateFontFamily", typeof(FontFamily),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(
                    DefaultFontFamily,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    OnFontAttributeChanged));

        public static readonly DependencyProperty DateFontStyleProperty =
            DependencyProperty.Register(
                "DateFontStyle", typeof(FontStyle),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontStyle,
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty DateFontSizeProperty =
            DependencyProperty.Register(
                "DateFontSize", typeof(double),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontSize, 
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty DateFontWeightProperty =
            DependencyProperty.Register(
                "DateFontWeight", typeof(FontWeight),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontWeight,
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty TimeFontFamilyProperty =
            DependencyProperty.Register(
                "TimeFontFamily", typeof(FontFamily),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontFamily,
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty TimeFontStyleProperty =
            DependencyProperty.Register(
                "TimeFontStyle", typeof(FontStyle),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontStyle, 
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty TimeFontSizeProperty =
            DependencyProperty.Register(
                "TimeFontSize", typeof(double),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontSize, 
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty TimeFontWeightProperty =
            DependencyProperty.Register(
                "TimeFontWeight", typeof(FontWeight),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultFontWeight, 
                    FrameworkPropertyMetadataOptions.AffectsRender, 
                    OnFontAttributeChanged));

        public static readonly DependencyProperty TickMarkBrushProperty =
            DependencyProperty.Register(
                "TickMarkBrush", typeof(Brush),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultTickMarkBrush, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty TickMarkDashStyleProperty =
            DependencyProperty.Register(
                "TickMarkDashStyle", typeof(DashStyle),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(DefaultTickMarkDashStyle, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Not a render property; a new non-null grid only sets up the Margin binding.
        /// </summary>
        public static readonly DependencyProperty ParentGridControlProperty =
            DependencyProperty.Register(
                "ParentGridControl", typeof(GridControl),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(null, OnParentGridControlPropertyChanged));

        /// <summary>
        /// Read-only outside the class; OnRender writes it before drawing, so the 1-hour default
        /// only holds before the first render.
        /// </summary>
        private static readonly DependencyPropertyKey _tickMarkTimeIntervalPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "TickMarkTimeInterval", typeof(TimeSpan),
                typeof(TimelineHorizontalAxisControl),
                new FrameworkPropertyMetadata(
                    TimeSpan.FromHours(1), FrameworkPropertyMetadataOptions.None));

        public static readonly DependencyProperty TickMarkTimeIntervalProperty =
            _tickMarkTimeIntervalPropertyKey.DependencyProperty;

        #endregion

        #region Public constructors

        public TimelineHorizontalAxisControl()
        {
            // Keeps lines and labels that RectForTime places at or past the edges from drawing
            // outside the control.
            ClipToBounds = true;
            CalculateLabelSizes();
            // A non-null ToolTip lets WPF raise ToolTipOpening, where the real text is built.
            ToolTip = string.Empty;
        }

        #endregion

        #region Public properties

        public DateTime MinimumTime
        {
            get { return (DateTime) GetValue(MinimumTimeProperty); }
            set { SetValue(MinimumTimeProperty, value); }
        }

        public DateTime MaximumTime
        {
            get { return (DateTime) GetValue(MaximumTimeProperty); }
            set { SetValue(MaximumTimeProperty, value); }
        }

        public WorldTimeZone TimeZone
        {
            get { return (WorldTimeZone) GetValue(TimeZoneProperty); }
            set { SetValue(TimeZoneProperty, value); }
        }

        public bool ShowTimeLabels
        {
            get { return (bool) GetValue(ShowTimeLabelsProperty); }
            set { SetValue(ShowTimeLabelsProperty, value); }
        }

        public bool ShowDateLabels
        {
            get { return (bool) GetValue(ShowDateLabelsProperty); }
            set { SetValue(ShowDateLabelsProperty, value); }
        }

        public DateLabelPosition DateLabelPosition
        {
            get { return (DateLabelPosition) GetValue(DateLabelPositionProperty); }
            set { SetValue(DateLabelPositionProperty, value); }
        }

        public FontFamily DateFontFamily
        {
            get { return (FontFamily) GetValue(DateFontFamilyProperty); }
            set { SetValue(DateFontFamilyProperty, value); }
        }

        public FontStyle DateFontStyle
        {
            get { return (FontStyle) GetValue(DateFontStyleProperty); }
            set { SetValue(DateFontStyleProperty, value); }
        }

        public double DateFontSize
        {
            get { return (double) GetValue(DateFontSizeProperty); }
            set { SetValue(DateFontSizeProperty, value); }
        }

        public FontWeight DateFontWeight
        {
            get { return (FontWeight) GetValue(DateFontWeightProperty); }
            set { SetValue(DateFontWeightProperty, value); }
        }

        public FontFamily TimeFontFamily
        {
            get { return (FontFamily) GetValue(TimeFontFamilyProperty); }
            set { SetValue(TimeFontFamilyProperty, value); }
        }

        public FontStyle TimeFontStyle
        {
            get { return (FontStyle) GetValue(TimeFontStyleProperty); }
            set { SetValue(TimeFontStyleProperty, value); }
        }

        public double TimeFontSize
        {
            get { return (double) GetValue(TimeFontSizeProperty); }
            set { SetValue(TimeFontSizeProperty, value); }
        }

        public FontWeight TimeFontWeight
        {
            get { return (FontWeight) GetValue(TimeFontWeightProperty); }
            set { SetValue(TimeFontWeightProperty, value); }
        }

        public Brush TickMarkBrush
        {
            get { return (Brush) GetValue(TickMarkBrushProperty); }
            set { SetValue(TickMarkBrushProperty, value); }
        }

        public DashStyle TickMarkDashStyle
        {
            get { return (DashStyle) GetValue(TickMarkDashStyleProperty); }
            set { SetValue(TickMarkDashStyleProperty, value); }
        }

        public GridControl ParentGridControl
        {
            get { return (GridControl) GetValue(ParentGridControlProperty); }
            set { SetValue(ParentGridControlProperty, value); }
        }

        public TimeSpan TickMarkTimeInterval
        {
            get { return (TimeSpan) GetValue(TickMarkTimeIntervalProperty); }
            private set { SetValue(_tickMarkTimeIntervalPropertyKey, value); }
        }

        public bool ShowTimeLabelsActual
        {
            get
            {
                // Only the day-sized intervals from CalculateTickMarkTimeInterval exceed 12 hours,
                // so time labels disappear once ticks are whole days apart.
                return ShowTimeLabels && TickMarkTimeInterval.TotalHours <= 12;
            }
        }

        #endregion

        #region Overrides of UIElement

        protected override void OnRender(DrawingContext dc)
        {
            // DateTime.MinValue is taken as no range set, and nothing is drawn.
            if(MinimumTime == DateTime.MinValue)
                return;

            // Must come before both helpers: they read TickMarkTimeInterval for alignment, and the
            // tick loop's modulo needs it to be nonzero.
            TickMarkTimeInterval = CalculateTickMarkTimeInterval();

            if (ShowDateLabels)
                RenderDateLabels(dc);

            RenderTickMarks(dc);

            base.OnRender(dc);
        }

        /// <summary>
        /// Height is the time row plus, when shown, the date row; width takes whatever is offered.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            var height = _timeLabelSize.Height;
            var width = constraint.Width;
            // An unbounded width, as inside a horizontal StackPanel, falls back to 300 so the
            // returned size stays finite.
            if (Double.IsPositiveInfinity(width))
                width = 300;

            if (ShowDateLabels)
                height += _dateLabelSize.Height;

            return new Size(width, height);
        }

        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            if (ShowDateLabels || ShowTimeLabels)
            {
                // Reads the zone's short and long descriptions each time the tooltip opens, so the
                // text follows later TimeZone changes.
                ToolTip = string.Format(global::Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl.Resources.TimelineControl.TimeZoneToolTipFormat, TimeZone.GetAttributes().ShortDescription, TimeZone.GetAttributes().Description);
            }
            else
            {
                // With no labels showing, clearing ToolTip and marking the event handled keeps any
                // tooltip from appearing.
                ToolTip = null;
                e.Handled = true;
            }
            
            base.OnToolTipOpening(e);
        }

        #endregion

        #region Private event handlers

        private static void OnParentGridControlPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var _this = d as TimelineHorizontalAxisControl;

            var newGridControl = e.NewValue as GridControl;
            // A null grid returns early, leaving any Margin binding made for an earlier grid in
            // place.
            if (newGridControl == null)
                return;

            _this.SetupGridControlParentBindings(newGridControl);
        }

        private static void OnFontAttributeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TimelineHorizontalAxisControl).CalculateLabelSizes();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sizes come from fixed samples; an HH:mm label has the same number of characters at any
        /// time, so today's midnight serves as the time sample.
        /// </summary>
        private void CalculateLabelSizes()
        {
            _timeLabelTypeFace = new Typeface(TimeFontFamily, TimeFontStyle, TimeFontWeight, FontStretches.Normal);
            var sampleTimeLabel = GetFormattedTimeLabel(DateTime.Today);
            _timeLabelSize = new Size(sampleTimeLabel.Width, sampleTimeLabel.Height);

            _dateLabelTypeFace = new Typeface(DateFontFamily, DateFontStyle, DateFontWeight, FontStretches.Normal);
            var sampleDateLabel = GetFormattedDateLabel(new DateTime(2000, 12, 31)); // December 31, 2000 - worst case for column width
            _dateLabelSize = new Size(sampleDateLabel.Width, sampleDateLabel.Height);
        }

        /// <summary>
        /// Aims for time labels about 1.8 label widths apart, then rounds the minutes each would
        /// cover up to the next fixed step. Example: a 30 px label gives 54 px slots, 1080 px of
        /// width fits 20, and a 24-hour range of 1440 minutes gives 72 per slot, which lands in the
        /// 120 bucket, so ticks are 2 hours apart.
        /// </summary>
        private TimeSpan CalculateTickMarkTimeInterval()
        {
            var widthForTimeLabel = (long) (_timeLabelSize.Width*1.8);
            // Integer division; a width narrower than one slot, or 0 before layout, gives zero
            // labels, which falls through to the 15-minute interval.
            var numberOfTimeLabels = (long) ActualWidth/widthForTimeLabel;
            var minutesPerTimeLabel = numberOfTimeLabels != 0
                                          ? (long) (MaximumTime - MinimumTime).TotalMinutes/numberOfTimeLabels
                                          : 0;
            if (minutesPerTimeLabel <= _minimumMinutesPerTickMark)
                return TimeSpan.FromMinutes(_minimumMinutesPerTickMark);
            if (minutesPerTimeLabel <= 30)
                return TimeSpan.FromMinutes(30);
            if (minutesPerTimeLabel <= 60)
                return TimeSpan.FromHours(1);
            if (minutesPerTimeLabel <= 120)
                return TimeSpan.FromHours(2);
            if (minutesPerTimeLabel <= 240)
                return TimeSpan.FromHours(4);
            if (minutesPerTimeLabel <= 360)
                return TimeSpan.FromHours(6);
            if (minutesPerTimeLabel <= 720)
                return TimeSpan.FromHours(12);
            // Beyond 12 hours the step rounds up to whole days: 2160 minutes gives ceil(1.5) = 2
            // days, or 2880 minutes.
            minutesPerTimeLabel = (long) Math.Ceiling(minutesPerTimeLabel/1440d)*1440;
            return TimeSpan.FromMinutes(minutesPerTimeLabel);
        }

        /// <summary>
        /// Draws a date at each tick that lands on local midnight, skipping any label that would
        /// start within 1.2 date-label widths of the previous one or run past the right edge.
        /// lastDateLabelRect holds the last label drawn, and a Left of 0 means none has been drawn
        /// yet.
        /// </summary>
        private void RenderDateLabels(DrawingContext dc)
        {
            var mostLeftTickMark = CalculateLeftMostTickMarkTime();
            var mostLeftTickMarkLocal = TimeZone.FromUniversalTime(mostLeftTickMark);
            var lastDateLabelRect = new Rect
                {
                    Y = DateLabelPosition == DateLabelPosition.AboveTickMarks ? 0 : _dateLabelSize.Height
                };
            var tickMarkMinutes = (long) TickMarkTimeInterval.TotalMinutes;
            var dateDrawn = false;
            // Steps 15 minutes at a time from the left-most tick; the test below keeps only the
            // steps that are on the chosen interval and also at local midnight.
            for (var tickMark = mostLeftTickMark; tickMark <= MaximumTime; tickMark += TimeSpan.FromMinutes(_minimumMinutesPerTickMark))
            {
                var tickMarkLocal = TimeZone.FromUniversalTime(tickMark);
                // The offset is taken between local times, so a step is kept only where the local
                // clock is a whole number of intervals past the left-most tick's local time.
                if ((long)(tickMarkLocal - mostLeftTickMarkLocal).TotalMinutes % tickMarkMinutes != 0 ||
                    tickMarkLocal.Hour != 0 || tickMarkLocal.Minute != 0)
                    continue;

                // Create formatted string once since we'll need it multiple times
                var formattedDateLabel = GetFormattedDateLabel(tickMarkLocal);
                var rect = RectForTime(tickMark);
                // Y is the date row: the top of the control when dates sit above the ticks,
                // otherwise one date-label height down.
                rect.Y = DateLabelPosition == DateLabelPosition.AboveTickMarks ? 0 : _dateLabelSize.Height;
                rect.Width = formattedDateLabel.Width;
                
                // When the first midnight lies more than two date widths from the left edge, the
                // previous day's date is drawn at the left edge to name the span before that
                // midnight.
                if (lastDateLabelRect.Left == 0 && (rect.Left > _dateLabelSize.Width*2))
                {
                    // Draw partial date label at far left
                    var formattedPreviousDateLabel = GetFormattedDateLabel(tickMarkLocal - TimeSpan.FromDays(1));
                    dc.DrawText(formattedPreviousDateLabel, lastDateLabelRect.Location);
                    dateDrawn = true;
                }

                // Set a minimum distance between date labels
                if (lastDateLabelRect.Left != 0 && !(rect.Left > (lastDateLabelRect.Left + (_dateLabelSize.Width*1.2))))
                    continue;
                // Don't allow date labels to be cut off on the right
                if (rect.Right > ActualWidth)
                    continue;

                // A separator line one date-label high marks the midnight, and the text starts 2
                // px to its right.
                dc.DrawLine(new Pen(TickMarkBrush, 1) { DashStyle = TickMarkDashStyle },
                            new Point(rect.Left, rect.Y),
                            new Point(rect.Left, rect.Y + _dateLabelSize.Height));
                dc.DrawText(formattedDateLabel, 
                    new Point(rect.Left + 2, rect.Y));
                dateDrawn = true;
                // Recorded so the next label's minimum-distance check measures from here.
                lastDateLabelRect = rect;
            }
            if(!dateDrawn)
            {
                // No specific date labels were drawn because a tick mark didn't line up, so just draw the date for the left-most tick mark
                var dateLabel = GetFormattedDateLabel(TimeZone.FromUniversalTime(mostLeftTickMark));
                // lastDateLabelRect was never replaced, so this draws at the left edge of the date
                // row.
                dc.DrawText(dateLabel, lastDateLabelRect.Location);
            }
        }

        /// <summary>
        /// Draws a line at every tick on the interval and, when allowed, its local HH:mm label just
        /// to the right of it.
        /// </summary>
        private void RenderTickMarks(DrawingContext dc)
        {
            var tickMarkTimeSpan = TickMarkTimeInterval;
            var tickMarkMinutes = (long) tickMarkTimeSpan.TotalMinutes;
            var mostLeftTickMark = CalculateLeftMostTickMarkTime();
            var mostLeftTickMarkLocal = TimeZone.FromUniversalTime(mostLeftTickMark);
            for (var tickMark = mostLeftTickMark; tickMark <= MaximumTime; tickMark += TimeSpan.FromMinutes(_minimumMinutesPerTickMark))
            {
                var tickMarkLocal = TimeZone.FromUniversalTime(tickMark);
                if ((long)(tickMarkLocal - mostLeftTickMarkLocal).TotalMinutes % tickMarkMinutes != 0) 
                    continue;

                var rect = RectForTime(tickMark);
                // With dates above, ticks start below the date row; otherwise they start at the
                // top.
                var top = ShowDateLabels && (DateLabelPosition == DateLabelPosition.AboveTickMarks) ? _dateLabelSize.Height : 0;
                // Without a date row a tick spans the full height; with one it spans only the time
                // row.
                var height = ShowDateLabels ? _timeLabelSize.Height : ActualHeight;
                dc.DrawLine(new Pen(TickMarkBrush, 1) { DashStyle = TickMarkDashStyle },
                            new Point(rect.Left, top),
                            new Point(rect.Left, top + height));

                // Tick lines are still drawn when time labels are hidden.
                if (!ShowTimeLabelsActual)
                    continue;

                var formattedTimeLabel = GetFormattedTimeLabel(tickMarkLocal);
                // A label that would run past the right edge is skipped, but its tick line has
                // already been drawn.
                if (!(rect.Left + formattedTimeLabel.Width <= ActualWidth)) 
                    continue;

                dc.DrawText(formattedTimeLabel, 
                    new Point(rect.Left + 2, top));
            }
        }

        /// <summary>
        /// Uses 24-hour time; in a custom format the colon is the culture's time separator, and the
        /// flow direction follows the UI culture.
        /// </summary>
        private FormattedText GetFormattedTimeLabel(DateTime localTime)
        {
            return new FormattedText(
                $"{localTime:HH:mm}",
                CultureInfo.CurrentCulture,
                CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight,
                _timeLabelTypeFace,
                TimeFontSize,
                Brushes.Black);
        }

        /// <summary>
        /// Uses the current culture's short date pattern, so label width varies by culture, which
        /// is why CalculateLabelSizes measures a sample.
        /// </summary>
        private FormattedText GetFormattedDateLabel(DateTime localTime)
        {
            return new FormattedText(
                $"{localTime:d}",
                CultureInfo.CurrentCulture,
                CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight,
                _dateLabelTypeFace,
                DateFontSize,
                Brushes.Black);
        }

        /// <summary>
        /// Rounds MinimumTime up to the next interval boundary on the local clock and returns it as
        /// a universal time. Example: with a 2-hour interval, a MinimumTime of 07:30 in a UTC+1
        /// zone is 08:30 local, 30 minutes past a boundary, so the result is 07:30 + 2h - 30m =
        /// 09:00, which is 10:00 local.
        /// </summary>
        private DateTime CalculateLeftMostTickMarkTime()
        {
            // Guards the modulo below against a zero interval.
            if (TickMarkTimeInterval.Ticks == 0)
                return MinimumTime;

            var localTime = TimeZone.FromUniversalTime(MinimumTime);
            // Boundaries count from DateTime's tick zero, so day-sized intervals land on local
            // midnights, and a 2-day interval on every other one counted from that origin.
            var localMod = new TimeSpan(localTime.Ticks%TickMarkTimeInterval.Ticks);
            var mostLeftTick = localMod.Ticks == 0
                                   ? MinimumTime
                                   : MinimumTime + TickMarkTimeInterval - localMod;
            return mostLeftTick;
        }

        /// <summary>
        /// Maps a time linearly onto the width; a time before the range goes to x = -1 and a time
        /// after it to ActualWidth.
        /// </summary>
        private Rect RectForTime(DateTime time)
        {
            long x;
            if (time < MinimumTime)
                x = -1;
            else if (time > MaximumTime)
                x = (long) ActualWidth;
            else
            {
                var totalDuration = MaximumTime - MinimumTime;
                // Pixels per minute; a zero-length range yields 0, so every time maps to x = 0.
                // Example: 960 px over 1440 minutes is about 0.667, so 360 minutes past
                // MinimumTime lands at x = 240.
                var minutesPerUnit = totalDuration.Ticks == 0 ? 0 : (ActualWidth/totalDuration.TotalMinutes);
                x = (long)((time - MinimumTime).TotalMinutes*minutesPerUnit);
            }
            // Zero width and full height; callers use Left and overwrite Y and Width as needed.
            return new Rect(x, 0, 0, ActualHeight);
        }

        /// <summary>
        /// Binds Margin so the axis lines up with the grid's data area; the converter receives the
        /// grouping state, the view's vertical scrollbar visibility and the grid itself, in that
        /// order.
        /// </summary>
        private void SetupGridControlParentBindings(GridControl parentGridControl)
        {
            var multiBinding = new MultiBinding
            {
                Converter = new AxisControlMarginConverter()
            };

            multiBinding.Bindings.Add(new Binding { Source = parentGridControl, Path = new PropertyPath("IsGrouped") });
            // The source is the View at the time of this call, so a View replaced later is not
            // followed.
            multiBinding.Bindings.Add(new Binding { Source = parentGridControl.View, Path = new PropertyPath("VerticalScrollbarVisibility") });
            // With no Path the binding yields the grid itself, which the converter uses to reach
            // its TableView.
            multiBinding.Bindings.Add(new Binding { Source = parentGridControl });

            SetBinding(MarginProperty, multiBinding);
        }

        #endregion
    }

    /// <summary>
    /// Turns the three values from SetupGridControlParentBindings into a margin: the group indent
    /// on the left while grouped, and room for the scrollbar on the right.
    /// </summary>
    public class AxisControlMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var isGrouped = (bool)values[0];
            // Only Visible counts; any other visibility leaves no right margin.
            var hasVerticalScrollBar = (ScrollBarVisibility)values[1] == ScrollBarVisibility.Visible;
            var view = (values[2] as GridControl).View as TableView;
            // A fixed 17 px is reserved for the vertical scrollbar.
            var scrollBarWith = hasVerticalScrollBar ? 17 : 0;

            return new Thickness(isGrouped ? view.LeftGroupAreaIndent : 0, 0, scrollBarWith, 0);
        }

        /// <summary>
        /// The margin binding is one-way, so converting back is not supported.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
