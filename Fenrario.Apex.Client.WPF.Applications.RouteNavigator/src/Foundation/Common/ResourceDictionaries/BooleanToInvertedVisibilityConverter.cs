using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    /// <summary>
    /// Shows what is bound to false and collapses what is bound to true.
    /// </summary>
    public class BooleanToInvertedVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a boolean, null included, counts as false and is shown.
            return value is bool && (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden and Collapsed both map back to true; a value that is not a Visibility maps to
            // false.
            return value is Visibility && (Visibility)value != Visibility.Visible;
        }
    }
}
