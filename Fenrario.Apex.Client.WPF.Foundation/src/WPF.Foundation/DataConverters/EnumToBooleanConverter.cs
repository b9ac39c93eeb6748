using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Foundation.DataConverters
{
    /// <summary>
    /// Checks the item that stands for an enum value: true when the bound value is the converter parameter; checking it sets the value to the parameter.
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? parameter : Binding.DoNothing;
        }
    }
}
