/*
 * Builds the daily time overrides view and fills four placeholders with resource icons. Each icon
 * gets a tooltip describing the expected time format.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class StrategicPassAttributesDailyTimeOverridesView : BaseView
    {
        public StrategicPassAttributesDailyTimeOverridesView()
        {
            InitializeComponent();

            // Fills TimeTypeMaskFormat with the time-of-day caption and the hour-minute format to
            // make the start-time tooltip.
            var startTimeString = string.Format(ProjectResources.TimeTypeMaskFormat,
                ProjectResources.TimeOfDayCaption,
                ProjectResources.HourMinuteStringFormat);
            // A clock icon marks the start-time field. The other three fields use stopwatch icons.
            StartTimeOverridesImagePlaceholder.Content = new Image
            {
                ToolTip = startTimeString,
                Source = ImageTool.BitmapToBitmapSource(ProjectResources.Clock)
            };

            // One duration tooltip string serves the preferred run, max run and max travel fields.
            var durationTimeString = string.Format(ProjectResources.TimeTypeMaskFormat,
                ProjectResources.TimeDurationCaption,
                ProjectResources.HourMinuteStringFormat);
            PreferredRunTimeOverridesImagePlaceholder.Content = new Image
            {
                ToolTip = durationTimeString,
                Source = ImageTool.BitmapToBitmapSource(ProjectResources.Stopwatch)
            };
            // Each placeholder gets its own Image instance, because a WPF element can have only
            // one parent.
            MaxRunTimeOverridesImagePlaceholder.Content = new Image
            {
                ToolTip = durationTimeString,
                Source = ImageTool.BitmapToBitmapSource(ProjectResources.Stopwatch)
            };
            MaxTravelTimeOverridesImagePlaceholder.Content = new Image
            {
                ToolTip = durationTimeString,
                Source = ImageTool.BitmapToBitmapSource(ProjectResources.Stopwatch)
            };
        }
    }
}
