/*
 * Draws a horizontal capacity bar on mainCanvas from a RunningCapacityData, taken either directly
 * from the DataContext or from a RendererData's Value. DrawRunningCapacity runs on Loaded, and
 * after that on every data-context or size change, because each bar width is a fraction of the
 * canvas's ActualWidth. It converts four capacity values to doubles or seconds and works out
 * fractions for the route maximum, the current load, any load beyond the maximum and any load
 * above the preferred level. It then lays down up to four left-aligned rectangles: red, brown,
 * blue, and a transparent box outlined in blue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Interaction logic for RunningCapacityRenderer.xaml
    /// </summary>
    public partial class RunningCapacityRenderer : UserControl, IRunningCapacityRenderer
    {
        #region Constructor

        /// <summary>
        ///     Constructs a <see cref="RunningCapacityRenderer"/> object.
        /// </summary>
        public RunningCapacityRenderer()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        private void RunningCapacityRenderer_Loaded(object sender, RoutedEventArgs e)
        {
            DrawRunningCapacity();
        }

        private void RunningCapacityRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Before Loaded fires, ActualWidth is still 0; the Loaded handler does the first draw
            // instead.
            if (IsLoaded)
            {
                DrawRunningCapacity();
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Because bar widths are fractions of the canvas width, a resize needs a redraw.
            if (IsLoaded)
            {
                DrawRunningCapacity();
            }
        }
        #endregion

        #region Private Helpers
        /// <summary>
        ///     Draws the running capacity container per data context for the renderer.
        /// </summary>
        private void DrawRunningCapacity()
        {
            // Clearing the canvas first keeps repeated draws from piling new rectangles on top of
            // old ones.
            mainCanvas.Children.Clear();
            double? currentFloatedCapacity, maxCapacity, maxRouteCapacity, preferredCapacity;

            RunningCapacityData runningCapData = null;

            if (DataContext is RendererData)
            {
                runningCapData = (DataContext as RendererData).Value as RunningCapacityData;
            }
            else
            {
                runningCapData = DataContext as RunningCapacityData;
            }

            // With no capacity data, the method returns with the canvas already cleared, and the
            // tooltip keeps its last value.
            if (runningCapData != null)
            {
                ToolTip = runningCapData.ToolTip;
                currentFloatedCapacity = GetDoubleValue(runningCapData.CurrentCapacity);
                maxCapacity = GetDoubleValue(runningCapData.MaxCapacity);
                maxRouteCapacity = GetDoubleValue(runningCapData.MaxOverallCapacity);
                preferredCapacity = GetDoubleValue(runningCapData.PreferredCapacity);
            }
            else
            {
                return;
            }

            // Flag to indicate route's capacity is beyond maximum.
            var isCapacityBeyond = maxRouteCapacity > maxCapacity;

            // Routing run capacity fractional percent.
            double maxCapacityPercent = 1;
            // Running capacity fractional percent.
            double currentCapacityPercent = 0;
            // Beyond running capacity fractional percent.
            double beyondCapacityPercent = 0;
            // Max capacity for occupancy
            double occupancyCapacityPercent = 0;

            // Determine maxCapacityPercent
            if (maxCapacity != null && maxRouteCapacity != null)
            {
                // Lifted comparisons on double? are false when either side is null, so both this
                // test and isCapacityBeyond need both values. For example, max 100 with route max
                // 150 gives maxCapacityPercent 100/150 = 0.667.
                if (maxRouteCapacity > maxCapacity && maxRouteCapacity.Value != 0)
                {
                    maxCapacityPercent = maxCapacity.Value / maxRouteCapacity.Value;
                }
            }

            // Determine currentCapacityPercent
            if (currentFloatedCapacity != null)
            {
                if (maxCapacity != null)
                {
                    if ((currentFloatedCapacity < maxCapacity) && (maxCapacity.Value != 0))
                    {
                        // Example: current 60, max 100, route max 150 gives 0.6, scaled by 0.667
                        // to 0.4. On a 300-wide canvas the blue bar is then 120 wide and the
                        // outline 200.
                        currentCapacityPercent = currentFloatedCapacity.Value / maxCapacity.Value;

                        // Multiply maxCapacityPercent to determine percentage of maxCapacity is used to display currentCapacity
                        if (isCapacityBeyond)
                        {
                            currentCapacityPercent = currentCapacityPercent * maxCapacityPercent;
                        }
                    }
                    else if (maxRouteCapacity != null && currentFloatedCapacity <= maxRouteCapacity && maxRouteCapacity.Value != 0)
                    {
                        // Example: current 120, max 100, route max 150. Blue fills to the maximum
                        // mark (0.667, or 200 of 300), and red reaches 120/150 = 0.8 (240).
                        currentCapacityPercent = maxCapacityPercent;
                        beyondCapacityPercent = currentFloatedCapacity.Value / maxRouteCapacity.Value;
                    }
                    else if (currentFloatedCapacity != 0)
                    {
                        currentCapacityPercent = maxCapacity.Value / currentFloatedCapacity.Value;
                        beyondCapacityPercent = 1;
                    }
                }
                else if (maxRouteCapacity != null)
                {
                    currentCapacityPercent = currentFloatedCapacity.Value / maxRouteCapacity.Value;
                }
            }

            // Determine occupancy capacity percent.
            if (preferredCapacity != null && (maxCapacity != null && preferredCapacity <= maxCapacity))
            {
                // A load above the preferred level splits the bar: brown takes the full load
                // fraction, and blue is cut back to the preferred level. Example: preferred 80,
                // max 100, current 90, no route max gives brown 0.9 and blue 0.8.
                if (currentFloatedCapacity > preferredCapacity)
                {
                    occupancyCapacityPercent = currentCapacityPercent;
                    currentCapacityPercent = preferredCapacity.Value / maxCapacity.Value;

                    // Multiply maxCapacityPercent to determine percentage of maxCapacity is used to display occupancyCapacity
                    if (isCapacityBeyond)
                    {
                        currentCapacityPercent = currentCapacityPercent * maxCapacityPercent;
                    }
                }
            }


            #region Draw Rectangle

            // Draw beyond capacity indicator where red represents beyond capacity.
            if (currentFloatedCapacity != null && beyondCapacityPercent > 0 && beyondCapacityPercent <= 1)
            {
                // Each range check also rejects NaN, since any comparison with NaN is false, and
                // fractions above 1 draw nothing.
                DrawRectangle(mainCanvas.ActualWidth * beyondCapacityPercent, Brushes.Red, Brushes.Red);
            }

            // Draw Occupancy Route Capacity to panel.
            if (currentFloatedCapacity != null && occupancyCapacityPercent > 0 && occupancyCapacityPercent <= 1)
            {
                // Rectangles are added in this order, and a Canvas paints later children over
                // earlier ones. So blue covers the start of brown and red, and the outline goes on
                // top.
                DrawRectangle(mainCanvas.ActualWidth * occupancyCapacityPercent, Brushes.SaddleBrown, Brushes.SaddleBrown);
            }

            // Draw Current Route Capacity to panel.
            if (currentFloatedCapacity != null && currentCapacityPercent > 0 && currentCapacityPercent <= 1)
            {
                DrawRectangle(mainCanvas.ActualWidth * currentCapacityPercent, Brushes.Blue, Brushes.Blue);
            }

            // Draw Max Route Capacity to panel.
            if (maxCapacity != null && maxCapacityPercent > 0 && maxCapacityPercent <= 1)
            {
                DrawRectangle(mainCanvas.ActualWidth * maxCapacityPercent, Brushes.Transparent, Brushes.Blue);
            }
            #endregion
        }

        /// <summary>
        ///     Draws a full rectangle with a stroke for the specified width.
        /// </summary>
        /// <param name="width"> The width.</param>
        /// <param name="fill"> The fill.</param>
        /// <param name="stroke"> The stroke.</param>
        private void DrawRectangle(double width, Brush fill, Brush stroke)
        {
            // Infinite widths are skipped. Canvas.Left is never set, so every bar starts at the
            // left edge.
            if (!double.IsInfinity(width))
            {
                Rectangle rect;

                // A top of 1 and a height of ActualHeight − 2 leave a one-unit gap above and
                // below. A canvas 2 or less in height gets zero-height rectangles.
                if (mainCanvas.ActualHeight > 2)
                {
                    rect = new Rectangle { Stroke = stroke, Fill = fill, Width = width, Height = mainCanvas.ActualHeight - 2 };
                }
                else
                {
                    rect = new Rectangle { Stroke = stroke, Fill = fill, Width = width, Height = 0 };
                }

                rect.SetValue(Canvas.TopProperty, 1d);
                mainCanvas.Children.Add(rect);
            }
        }

        /// <summary>
        ///     Gets the double value. It can be a timespan value.
        /// </summary>
        /// <param name="value"> The value.</param>
        /// <returns>Converted value.</returns>
        private double? GetDoubleValue(object value)
        {
            if (value is TimeSpan)
            {
                // A TimeSpan becomes its total seconds, so time-based capacities are plain doubles
                // for the ratios above.
                return ((TimeSpan)value).TotalSeconds;
            }
            // A boxed double matches double? and is returned as is, and null stays null. Any other
            // type, such as an int, yields null, which DrawRunningCapacity treats as an absent
            // value.
            if (value is double? || value == null)
            {
                return (double?)value;
            }

            return null;
        }
        #endregion
    }
}
