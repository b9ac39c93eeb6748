/*
 * Converts a map edit mode to a boolean for WPF bindings: true only for MapEditMode.AddStreet. As
 * a markup extension, every XAML use returns the one shared static instance.
 */
using Fenrario.Apex.Client.WPF.Modules.Mapping.Models;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ValueConverters
{
    public class AddStreetEnabledConverter : MarkupExtension, IValueConverter
    {

        public AddStreetEnabledConverter() { }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives false.
            return value != null && (MapEditMode)value == MapEditMode.AddStreet ? true : false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: converting back always throws.
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return instance;
        }

        #region Local variables
        private static AddStreetEnabledConverter instance = new AddStreetEnabledConverter();
        #endregion
    }
}
