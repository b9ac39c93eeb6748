/*
 * Flips a bool in both binding directions and passes any other value, including null, through
 * unchanged.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Converts a flag to its opposite, both ways.
    /// </summary>
    public class BooleanToInvertedBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast to object lets both branches of the conditional share a type; a non-bool
            // such as null is returned exactly as given.
            return value is bool ? (object)!(bool)value : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool ? (object)!(bool)value : value;
        }
        #endregion
    }
}
