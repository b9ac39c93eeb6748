/*
 * Converts a session Type into its localized display name. The daily, strategic and rolling
 * session types map to resource strings; any other value, including null, yields an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class SessionTypeConverter : IValueConverter
    {
        #region Methods.

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (value as System.Type == typeof(DailyRoutingSession))
            {
                return Resources.ApplicationStatusView.DailyType;
            }
            if (value as System.Type == typeof(StrategicRoutingSession))
            {
                return Resources.ApplicationStatusView.StrategicType;
            }
            if (value as System.Type == typeof(RollingRoutingSession))
            {
                return Resources.ApplicationStatusView.RollingType;
            }
            return string.Empty;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported, so bindings that use this converter cannot write a
            // value to their source.
            throw new NotSupportedException();
        }
        #endregion
    }
}
