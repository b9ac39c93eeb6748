/*
 * Base for timeline event styles that draw each event as a rectangle painted with ImageSource at
 * the image's own width and height; subclasses must set ImageSource before CreateVisualElement
 * runs, and HorizontalAlignment starts at Center.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public abstract class TimelineImageStyle : TimelineEventStyle
    {
        protected TimelineImageStyle()
        {
            HorizontalAlignment = TimelineImageStyleAlignment.Center;
        }

        #region Properties

        public ImageSource ImageSource { get; protected set; }
        public TimelineImageStyleAlignment HorizontalAlignment { get; protected set; }

        #endregion

        #region Overrides

        /// <summary>
        /// Stretch.Uniform keeps the image's aspect ratio if the rectangle is later given a
        /// different size.
        /// </summary>
        protected override FrameworkElement CreateVisualElement(
            TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer)
        {
            return new Rectangle
            {
                Width = ImageSource.Width,
                Height = ImageSource.Height,
                Fill = new ImageBrush
                {
                    ImageSource = ImageSource,
                    Stretch = Stretch.Uniform
                }
            };
        }

        #endregion
    }
}
