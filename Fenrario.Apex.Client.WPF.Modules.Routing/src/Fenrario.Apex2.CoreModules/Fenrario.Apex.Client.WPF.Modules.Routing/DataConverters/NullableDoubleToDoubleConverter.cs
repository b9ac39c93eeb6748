using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.DataConverters {
    /// <summary>
    /// Converts Nullable double to double
    /// </summary>
    public class NullableDoubleToDoubleConverter : IValueConverter {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return value != null ? System.Convert.ToDouble(value) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Uses the same rule as Convert, so null from the target is written back as null.
            return value != null ? System.Convert.ToDouble(value) : value;
        }
        #endregion
    }
}
