/*
 * Draws one stop's 24-hour timeline on a canvas and builds its tooltip text. The horizontal axis
 * maps midnight to midnight onto the canvas width. Dashed lines mark the quarters of the day, blue
 * outlines show open/close periods and green outlines show service windows. A filled box spans the
 * stop's arrival to departure, coloured by which time window it missed. StopToDraw is bound to the
 * data context's Value.Entity; a change to it rebuilds the tooltip and, once the control is
 * loaded, redraws, and loading and resizing also redraw. Identifier, read from the data context,
 * decides whether the box uses actual or planned times.
 */
#region imports
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Base.TimeZone;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Shapes = System.Windows.Shapes;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
#endregion imports

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Interaction logic for TimeWindowRenderer.xaml
    /// </summary>
    public partial class TimeWindowRenderer : UserControl, ITimeWindowRenderer
    {
        #region Fields
        /// <summary>
        /// Changes go through OnStopToDrawChanged, which redraws and refreshes the tooltip; the
        /// binding defaults to two-way and pushes updates back on every property change.
        /// </summary>
        public static readonly DependencyProperty StopToDrawProperty =
                DependencyProperty.Register("StopToDraw", typeof(Stop), typeof(TimeWindowRenderer),
                        new FrameworkPropertyMetadata(new PropertyChangedCallback(OnStopToDrawChanged)) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// Defaults to an empty string; SetTooltip replaces it with null when there is nothing to
        /// show.
        /// </summary>
        public static readonly DependencyProperty TooltipProperty = DependencyProperty.Register("Tooltip", typeof(string), typeof(TimeWindowRenderer), new UIPropertyMetadata(""));


        /// <summary>
        /// Pixel insets applied at both top and bottom, growing from 1 to 3 to 5 so the three
        /// layers nest; a 20-pixel-high canvas gives heights of 18, 14 and 10.
        /// </summary>
        private readonly double openCloseVertPadding = 1;
        private readonly double serviceWinVertPadding = 3;
        private readonly double deliveryRectVertPadding = 5;

        #endregion Fields

        #region Constructor
        public TimeWindowRenderer()
        {
            InitializeComponent();
            // The path is resolved against the DataContext, so assigning grid cell or renderer
            // data is what supplies the stop.
            SetBinding(StopToDrawProperty, new Binding("Value.Entity"));
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Lists open/close periods (each followed by a blank line), then service windows under a
        /// caption, then the planned arrival/departure line. Daily period offsets are added to the
        /// chosen day's midnight, read as local time in the stop's zone, and converted to UTC
        /// before formatting with that zone.
        /// </summary>
        public void SetTooltip()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            if (ServiceableStop != null)
            {
                // StopToDraw is non-null here because ServiceableStop is derived from it.
                WorldTimeZone timeZone = StopToDraw.TimeZone.ToBaseWorldTimeZone();

                // ArrivalTime is already local, so an arrival at 14:30 gives that local day's
                // midnight, and an 08:00 opening becomes midnight plus 8 hours.
                DateTime day = ArrivalTime == null ? DetermineDateArrivedAtStop() : ArrivalTime.Value.Date;

                foreach (DailyTimePeriod openClose in GetDailyTimePeriods(ServiceableStop.OpenCloseDetails))
                {
                    // Open/close periods missing either end are left out of the text.
                    if (openClose.Start != null && openClose.End != null)
                    {
                        DateTime start = timeZone.ToUniversalTime(day.AddTicks(openClose.Start.Value.Ticks));
                        DateTime end = timeZone.ToUniversalTime(day.AddTicks(openClose.End.Value.Ticks));

                        builder.AppendLine(string.Format(ProjectResources.OpenCloseTimeFormat, new DateTimeExtension(start, timeZone: StopToDraw.TimeZone), new DateTimeExtension(end, timeZone: StopToDraw.TimeZone)));
                        builder.AppendLine();
                    }
                }

                if (ServiceableStop.ServiceWindowDetails.Length > 0)
                {
                    builder.AppendLine(ProjectResources.ServiceWindowsCaption);
                    foreach (DailyTimePeriod serviceWin in GetDailyTimePeriods(ServiceableStop.ServiceWindowDetails))
                    {
                        DateTime start = timeZone.ToUniversalTime(day.AddTicks(serviceWin.Start.Value.Ticks));
                        DateTime end = timeZone.ToUniversalTime(day.AddTicks(serviceWin.End.Value.Ticks));

                        builder.AppendLine(string.Format(ProjectResources.StartEndTimeFormat, new DateTimeExtension(start, timeZone: StopToDraw.TimeZone), new DateTimeExtension(end, timeZone: StopToDraw.TimeZone)));
                    }
                    builder.AppendLine();
                }
            }

            // Uses planned times whatever the Identifier says, and picks the wording by depot
            // type.
            if (StopToDraw != null && StopToDraw.PlannedArrivalTime != null && StopToDraw.PlannedDepartureTime != null)
            {
                DateTimeExtension startStopTime = new DateTimeExtension(StopToDraw.PlannedArrivalTime.Value, timeZone: StopToDraw.TimeZone);
                DateTimeExtension endStopTime = new DateTimeExtension(StopToDraw.PlannedDepartureTime.Value, timeZone: StopToDraw.TimeZone);

                if (StopToDraw is ArrivalDepotStop)
                {
                    builder.Append(string.Format(ProjectResources.ArrivalCompleteTimeFormat, startStopTime, endStopTime));
                }
                else if (StopToDraw is DepartureDepotStop)
                {
                    builder.Append(string.Format(ProjectResources.StartDepartureTimeFormat, startStopTime, endStopTime));
                }
                else
                {
                    builder.Append(string.Format(ProjectResources.ArrivalDepartureTimeFormat, startStopTime, endStopTime));
                }
            }

            // An empty builder yields null, so no tooltip appears instead of an empty one.
            if (builder.Length > 0)
            {
                Tooltip = builder.ToString();
            }
            else
            {
                Tooltip = null;
            }
        }

        /// <summary>
        /// Returns the date part of the planned arrival, falling back to the route's start time;
        /// unlike ArrivalTime, the stored value is not converted to the stop's zone first.
        /// </summary>
        DateTime DetermineDateArrivedAtStop()
        {
            DateTime day = StopToDraw.PlannedArrivalTime?.Date ?? StopToDraw.Route.StartTime.Value.Date;

            if (StopToDraw.PlannedArrivalTime != null)
            {
                day = StopToDraw.PlannedArrivalTime.Value.Date;
            }

            return day;
        }

        public Stop StopToDraw
        {
            get { return (Stop)GetValue(StopToDrawProperty); }
            set { SetValue(StopToDrawProperty, value); }
        }

        /// <summary>
        /// Set to null to remove tool tips
        /// </summary>
        public string Tooltip
        {
            get { return (string)GetValue(TooltipProperty); }
            set { SetValue(TooltipProperty, value); }
        }

        /// <summary>
        /// Flattens the window details into their daily periods; a null array yields an empty list,
        /// so callers can loop without a check.
        /// </summary>
        private List<DailyTimePeriod> GetDailyTimePeriods(TimeWindowDetail[] timeWindows)
        {
            List<DailyTimePeriod> dailyPeriods = new List<DailyTimePeriod>();
            if (timeWindows != null)
            {
                foreach (TimeWindowDetail timeWindow in timeWindows)
                {
                    dailyPeriods.Add(timeWindow.DailyTimePeriod);
                }
            }
            return dailyPeriods;
        }

        /// <summary>
        /// Clears and rebuilds every shape from the current stop and the current
        /// ActualWidth/ActualHeight, so it can be called repeatedly.
        /// </summary>
        private void DrawTimeWindow()
        {
            mainCanvas.Children.Clear();

            //this should always be drawn first
            DrawSectionLines();

            if (StopToDraw != null)
            {
                // The stop box is drawn before the window outlines, which therefore sit on top of
                // its fill.
                DrawStopDurationBox();
            }

            if (ServiceableStop != null)
            {
                List<DailyTimePeriod> serviceWins = GetDailyTimePeriods(ServiceableStop.ServiceWindowDetails);
                List<DailyTimePeriod> openCloseTimes = GetDailyTimePeriods(ServiceableStop.OpenCloseDetails);

                //On Top
                double openCloseHeight = mainCanvas.ActualHeight - (openCloseVertPadding * 2);
                foreach (DailyTimePeriod openClose in openCloseTimes)
                {
                    DrawTimePeriod(openClose, openCloseVertPadding, openCloseHeight, Brushes.Blue);
                }
                
                //On Bottom
                double serviceHeight = mainCanvas.ActualHeight - (serviceWinVertPadding * 2);
                foreach (DailyTimePeriod serviceWin in serviceWins)
                {
                    DrawTimePeriod(serviceWin, serviceWinVertPadding, serviceHeight, Brushes.Green);
                }
            }
        }

        /// <summary>
        /// With the width mapped to 24 hours, these mark 06:00, 12:00 and 18:00; a 400-pixel canvas
        /// puts them at 100, 200 and 300.
        /// </summary>
        private void DrawSectionLines()
        {
            mainCanvas.Children.Add(CreateSectionLine(mainCanvas.ActualWidth / 4));
            mainCanvas.Children.Add(CreateSectionLine(mainCanvas.ActualWidth / 2));
            mainCanvas.Children.Add(CreateSectionLine(mainCanvas.ActualWidth * 3 / 4));
        }

        /// <summary>
        /// The argument is an x coordinate in pixels, and the line spans the full canvas height
        /// with a 2-on/2-off dash.
        /// </summary>
        private Shapes.Line CreateSectionLine(double percent)
        {
            return new Shapes.Line()
            {
                X1 = percent,
                X2 = percent,
                Y1 = 0,
                Y2 = mainCanvas.ActualHeight,
                Stroke = Brushes.Gray,
                StrokeDashArray = new DoubleCollection() { 2, 2, 2 }
            };
        }

        /// <summary>
        /// Draws an unfilled rectangle whose left edge is StartTime's share of the day times the
        /// width. Its right edge comes from the start plus the TimeSpan duration. With a 480-pixel
        /// width, a 06:00 start and a 3-hour span give 0.25 → 120 and 0.375 → 180, so the width is
        /// 60. Decimal math with Math.Round rounds halves to even.
        /// </summary>
        private void DrawTimePeriod(DailyTimePeriod timePeriod, double top, double height, Brush color)
        {
            if (height <= 0)
            {
                //Don't draw with negative height
                return;
            }

            Shapes.Rectangle openCloseRect = new Shapes.Rectangle() { Stroke = color, Height = height };
            openCloseRect.SetValue(Canvas.TopProperty, top);

            TimeSpan start;

            // If StartTime does not parse, the rectangle is still added, but without Left or
            // Width.
            if (TimeSpan.TryParse(timePeriod.StartTime, out start))
            {
                decimal ticksSinceMidnight = start.Ticks;
                decimal percent = ticksSinceMidnight / (decimal)TimeSpan.TicksPerDay;

                double xPosition = (double)Math.Round(((decimal)this.mainCanvas.ActualWidth * percent));

                openCloseRect.SetValue(Canvas.LeftProperty, xPosition);

                // A period running past midnight gives a ratio above 1, so it extends past the
                // right edge.
                decimal endRatio = (decimal)(timePeriod.TimeSpan.Ticks + start.Ticks) / (decimal)TimeSpan.TicksPerDay;
                double endX = (double)Math.Round(((decimal)this.mainCanvas.ActualWidth * endRatio));

                openCloseRect.Width = endX - xPosition;

            }

            mainCanvas.Children.Add(openCloseRect);
        }

        /// <summary>
        /// Needs both converted times, and draws only when the arrival time of day is earlier than
        /// the departure time of day. Equal times or spans crossing midnight therefore draw
        /// nothing.
        /// </summary>
        private void DrawStopDurationBox()
        {
            Brush myBrush = GetStopBrushColor();

            if (ArrivalTime == null
                || DepartureTime == null)
            {
                return;
            }

            if (ArrivalTime.Value.TimeOfDay.Ticks < DepartureTime.Value.TimeOfDay.Ticks)
            {
                // The 5-pixel inset keeps the box inside the service-window and open/close
                // outlines.
                double height = mainCanvas.ActualHeight - (deliveryRectVertPadding * 2);

                if (height <= 0)
                {
                    return;
                }

                Shapes.Rectangle stopRect = new Shapes.Rectangle() { Height = height };
                stopRect.SetValue(Canvas.TopProperty, deliveryRectVertPadding);
                decimal ticksSinceMidnight = ArrivalTime.Value.TimeOfDay.Ticks;
                decimal percent = ticksSinceMidnight / (decimal)TimeSpan.TicksPerDay;

                // Example at width 480: arrival 12:00 gives 240, and departure 12:05 gives
                // round(241.67) = 242.
                double xPosition = (double)Math.Round(((decimal)this.mainCanvas.ActualWidth * percent));

                stopRect.SetValue(Canvas.LeftProperty, xPosition);

                decimal terminationTicks = DepartureTime.Value.TimeOfDay.Ticks;
                decimal ratio = terminationTicks / (decimal)TimeSpan.TicksPerDay;
                double endX = (double)Math.Round(((decimal)this.mainCanvas.ActualWidth * ratio));

                if (endX - xPosition < 0)
                {
                    xPosition = endX;
                }

                // In the example above this width is 2, so the branch below widens it to 3 and
                // moves the left edge to 239, keeping the box centred.
                stopRect.Width = endX - xPosition;

                // If the delivery box has very small width it would show up as a line instead of a rectangle.
                if (stopRect.Width <= 2)
                {
                    // Updating the Canvas.Left property by one pixel, as a trade-off for having
                    // infinite small stops represented by more than one pixel on the screen.
                    stopRect.Width = 3;
                    stopRect.SetValue(Canvas.LeftProperty, xPosition - 1);
                }

                stopRect.Fill = myBrush;

                mainCanvas.Children.Add(stopRect);
            }
        }

        /// <summary>
        /// Checks the misses in a fixed order and returns the colour of the first positive
        /// duration: early open/close, late open/close, early service window, then late service
        /// window. A serviceable stop with no miss is black, and a stop that is not a
        /// ServiceableStop is yellow.
        /// </summary>
        private Brush GetStopBrushColor()
        {
            if (ServiceableStop != null)
            {
                if (ServiceableStop.MissedOpenCloseEarlyDuration != null)
                {
                    if (ServiceableStop.MissedOpenCloseEarlyDuration.Value.TotalSeconds > 0)
                    {
                        return Brushes.DarkCyan;
                    }
                }
                if (ServiceableStop.MissedOpenCloseLateDuration != null)
                {
                    if (ServiceableStop.MissedOpenCloseLateDuration.Value.TotalSeconds > 0)
                    {
                        return Brushes.Red;
                    }
                }
                if (ServiceableStop.MissedServiceWindowsEarlyDuration != null)
                {
                    if (ServiceableStop.MissedServiceWindowsEarlyDuration.Value.TotalSeconds > 0)
                    {
                        return Brushes.MediumBlue;
                    }
                }
                if (ServiceableStop.MissedServiceWindowsLateDuration != null)
                {
                    if (ServiceableStop.MissedServiceWindowsLateDuration.Value.TotalSeconds > 0)
                    {
                        return Brushes.MediumVioletRed;
                    }
                }

                return Brushes.Black;
            }

            return Brushes.Yellow;
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Needed because OnStopToDrawChanged skips drawing until the control is loaded, when
        /// ActualWidth and ActualHeight are still zero.
        /// </summary>
        private void TimeWindowRenderer_Loaded(object sender, RoutedEventArgs e)
        {
            DrawTimeWindow();
        }

        /// <summary>
        /// The tooltip does not depend on layout, so it is rebuilt even before loading, while
        /// drawing waits for Loaded.
        /// </summary>
        private static void OnStopToDrawChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (((Control)sender).IsLoaded)
            {
                (sender as TimeWindowRenderer).DrawTimeWindow();
            }

            (sender as TimeWindowRenderer).SetTooltip();
        }

        /// <summary>
        /// Every coordinate derives from the actual size, so any resize redraws everything.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            DrawTimeWindow();
        }
        #endregion Events

        #region ITimeWindowRenderer
        /// <summary>
        /// Uses the grid column name for DevExpress edit cells, or RendererData's Identifier; any
        /// other data context gives null, which makes both times null and suppresses the stop box.
        /// </summary>
        public string Identifier
        {
            get
            {
                if (this.DataContext is EditGridCellData)
                {
                    return (this.DataContext as EditGridCellData).Column.Name;
                }
                else if (this.DataContext is RendererData)
                {
                    return (this.DataContext as RendererData).Identifier;
                }

                return null;
            }
        }

        /// <summary>
        /// Null when the stop is not a ServiceableStop, which disables window drawing and selects
        /// yellow in GetStopBrushColor.
        /// </summary>
        public ServiceableStop ServiceableStop
        {
            get
            {
                return StopToDraw as ServiceableStop;
            }
        }

        /// <summary>
        /// The missed-window identifier takes actual times and the planned identifier takes planned
        /// ones; any other identifier returns null. Arrival depots take the route's arrival,
        /// departure depots the route's start, and other stops their own arrival. The UTC value is
        /// converted to the stop's zone so TimeOfDay lines up with the local day axis.
        /// </summary>
        public DateTime? ArrivalTime
        {
            get
            {
                if (Identifier != null && StopToDraw != null)
                {
                    if (Identifier == StopPropertyDescriptorList.MissedTimeWindowGraphIdentifier)
                    {
                        DateTime? arrivalTime = null;
                        if (StopToDraw is ArrivalDepotStop)
                        {
                            arrivalTime = StopToDraw.Route.ArrivalTime?.Value;
                        }
                        else if (StopToDraw is DepartureDepotStop)
                        {
                            arrivalTime = StopToDraw.Route.StartTime?.Value;
                        }
                        else if (StopToDraw.ArrivalTime != null)
                        {
                            arrivalTime = StopToDraw.ArrivalTime?.Value;
                        }

                        // A missing actual time falls through to the final null.
                        if (arrivalTime != null)
                        {
                            arrivalTime = StopToDraw.TimeZone.ToBaseWorldTimeZone().FromUniversalTime(arrivalTime.Value);
                            return arrivalTime;
                        }
                    }
                    else if (Identifier == StopPropertyDescriptorList.PlannedMissedTimeWindowGraphIdentifier)
                    {
                        DateTime? arrivalTime = null;
                        if (StopToDraw is ArrivalDepotStop)
                        {
                            arrivalTime = StopToDraw.Route.PlannedArrivalTime;
                        }
                        else if (StopToDraw is DepartureDepotStop)
                        {
                            arrivalTime = StopToDraw.Route.PlannedStartTime;
                        }
                        else if (StopToDraw.PlannedArrivalTime != null)
                        {
                            arrivalTime = StopToDraw.PlannedArrivalTime.Value;
                        }

                        if (arrivalTime == null)
                        {
                            return null;
                        }

                        arrivalTime = StopToDraw.TimeZone.ToBaseWorldTimeZone().FromUniversalTime(arrivalTime.Value);
                        return arrivalTime.Value;
                    }
                }
                
                return null;
            }
        }

        /// <summary>
        /// Mirrors ArrivalTime: arrival depots use the route's complete time, departure depots the
        /// route's departure time, and other stops their own departure, again converted from UTC to
        /// the stop's zone.
        /// </summary>
        public DateTime? DepartureTime
        {
            get
            {
                if (Identifier != null && StopToDraw != null)
                {
                    if (Identifier == StopPropertyDescriptorList.MissedTimeWindowGraphIdentifier)
                    {
                        DateTime? time = null;
                        if (StopToDraw is ArrivalDepotStop)
                        {
                            time = StopToDraw.Route.CompleteTime?.Value;
                        }
                        else if (StopToDraw is DepartureDepotStop)
                        {
                            time = StopToDraw.Route.DepartureTime?.Value;
                        }
                        else if (StopToDraw.DepartureTime != null)
                        {
                            time = StopToDraw.DepartureTime.Value;
                        }

                        if (time != null)
                        {
                            time = StopToDraw.TimeZone.ToBaseWorldTimeZone().FromUniversalTime(time.Value);
                            return time;
                        }
                    }
                    else if (Identifier == StopPropertyDescriptorList.PlannedMissedTimeWindowGraphIdentifier)
                    {
                        DateTime? time = null;
                        if (StopToDraw is ArrivalDepotStop)
                        {
                            time = StopToDraw.Route.PlannedCompleteTime;
                        }
                        else if (StopToDraw is DepartureDepotStop)
                        {
                            var departureTime = StopToDraw.Route.PlannedDepartureTime.Value;
                            time = departureTime;
                        }
                        else if (StopToDraw.PlannedDepartureTime != null)
                        {
                            var departureTime = StopToDraw.PlannedDepartureTime.Value;
                            time = departureTime;
                        }

                        // A missing time falls through to the final null, so the stop box is
                        // skipped.
                        if (time != null)
                        {
                            time = StopToDraw.TimeZone.ToBaseWorldTimeZone().FromUniversalTime(time.Value);
                            return time;
                        }
                    }
                }

                return null;
            }
        }
        #endregion ITimeWindowRenderer
    }
}
