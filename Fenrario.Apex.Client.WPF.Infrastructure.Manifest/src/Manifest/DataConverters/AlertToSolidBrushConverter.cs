/*
 * Turns an alert-bearing entity into the text brush used to show its first alert, falling back to
 * black. Each call reads the general options from the service locator. Turning off
 * DisplayAlertTextColor therefore makes every value render black until the option is switched back
 * on.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using System;
using System.Windows.Data;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataConverters
{
    public class AlertToSolidBrushConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var defaultBrush = Brushes.Black;
            AlertFlagDisplay? display = null;

            var settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>()?.GeneralOptionsSettings;
            if (settings == null || !settings.DisplayAlertTextColor)
            {
                return defaultBrush;
            }

            if (value is Route)
            {
                var route = value as Route;
                display = route.Alerts.GetFirstAlertFlagDisplay();
            }
            else if (value is ServiceableStop)
            {
                // Stops pass their priority, maximum urgency and time window importance to the
                // lookup, while routes, templates and order groups call it without arguments.
                var stop = value as ServiceableStop;
                display = stop.Alerts.GetFirstAlertFlagDisplay(stop.Priority, stop.MaxUrgency, stop.ServiceLocationTimeWindowImportance);
            }
            else if (value is ServiceableStopTemplate)
            {
                ServiceableStopTemplate template = value as ServiceableStopTemplate;
                display = template.Alerts.GetFirstAlertFlagDisplay();
            }
            else if (value is UnassignedOrderGroup)
            {
                UnassignedOrderGroup unassignedOrderGroup = value as UnassignedOrderGroup;
                display = unassignedOrderGroup.Alerts.GetFirstAlertFlagDisplay();
            }

            // Values of any other type, and entities whose lookup gives no display, leave display
            // null and fall through to black.
            if (display.HasValue)
            {
                // Alpha is fixed at 255, so the alert colour is always fully opaque.
                return new SolidColorBrush(new Color { R = display.Value.Color.Red, G = display.Value.Color.Green, B = display.Value.Color.Blue, A = 255 });
            }

            return defaultBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
