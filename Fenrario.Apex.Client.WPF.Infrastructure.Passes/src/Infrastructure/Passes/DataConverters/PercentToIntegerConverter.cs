/*
 * Maps fractions to whole percentages for display and back again, returning out-of-range values
 * unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.DataConverters
{
    public class PercentToIntegerConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = System.Convert.ToInt32(value);
            // Example: 45 becomes 0.45, while 150 is handed back unchanged.
            if (0 <= result && result <= 100)
                return ((double) result)/100;

            return value;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = System.Convert.ToDouble(value);
            // Example: 0.456 times 100 is 45.6, which rounds to 46; a null source reads as 0 and
            // shows 0.
            if (0d <= result && result <= 1d)
                return System.Convert.ToInt32(result*100);

            return value;
        }
    }
}
