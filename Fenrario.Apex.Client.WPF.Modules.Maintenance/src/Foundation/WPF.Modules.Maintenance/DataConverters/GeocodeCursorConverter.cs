/*
 * Value converter that turns true into the geocode cursor and anything else into null, usable
 * directly in XAML as a markup extension.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.DataConverters
{
    public class GeocodeCursorConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value that is not a bool throws an InvalidCastException.
            if (value != null && (bool)value)
            {
                return CoreCursors.GeocodeCursor;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// ProvideValue hands out this one shared instance, so every XAML use shares the same
        /// converter.
        /// </summary>
        private static GeocodeCursorConverter instance = new GeocodeCursorConverter();
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return instance;
        }
    }
}
