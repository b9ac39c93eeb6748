/*
 * Turns a boolean geocode-mode flag into the custom geocode cursor from CoreCursors; false or null
 * gives null, which leaves the element's default cursor in place.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    /// <summary>
    /// Converts geocode mode flag into mouse cursor. Used to set custom geocode cursor.
    /// </summary>
    //Note: Implemented as a singleton.
    public class GeocodeCursorConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Shared instance returned by ProvideValue, so each XAML markup-extension use gets this
        /// same object instead of a new converter.
        /// </summary>
        private static GeocodeCursorConverter instance = new GeocodeCursorConverter();

        public GeocodeCursorConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value that is not a bool throws InvalidCastException on the unboxing
            // cast.
            if (value != null && (bool)value)
                return CoreCursors.GeocodeCursor;

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return instance;
        }
    }
}
