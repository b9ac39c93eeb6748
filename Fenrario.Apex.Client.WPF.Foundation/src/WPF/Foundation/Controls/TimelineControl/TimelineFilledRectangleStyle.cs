/*
 * Base for timeline event styles that draw each event as a filled rectangle, with an optional
 * border and rounded corners chosen through its properties.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public abstract class TimelineFilledRectangleStyle : TimelineEventStyle
    {
        /// <summary>
        /// Default minimum width, so a very short event still shows as a visible bar.
        /// </summary>
        private const double _defaultMinWidth = 5;
        /// <summary>
        /// Corner radius used on both axes when UseRoundedCorners is set.
        /// </summary>
        private const double _roundedCornerAmount = 4;

        protected TimelineFilledRectangleStyle()
        {
            MinWidth = _defaultMinWidth;
        }

        public bool ShowBorder { get; set; }
        public Brush BorderBrush { get; set; }
        public Brush FillBrush { get; set; }
        public bool UseRoundedCorners { get; set; }
        public double MinWidth { get; set; }

        protected override FrameworkElement CreateVisualElement(TimelineEvent timelineEvent, 
            TimelineEventsLayer eventsLayer)
        {
            // No Width or Height is set here, and Stroke is null unless ShowBorder is true, so
            // setting BorderBrush alone draws no outline.
            return new Rectangle
                {
                    RadiusX = UseRoundedCorners ? _roundedCornerAmount : 0,
                    RadiusY = UseRoundedCorners ? _roundedCornerAmount : 0,
                    Fill = FillBrush,
                    Stroke = ShowBorder ? BorderBrush : null,
                    MinWidth = MinWidth
                };
        }
    }
}
