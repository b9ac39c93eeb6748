using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ValueConverters
{
    /// <summary>
    /// Suppresses a cast exception in the draggablelist;
    /// Converts a quantities field to an integer based on its internal enum value (or -1 to indicate no selection made).
    /// </summary>
    public class QuantitiesFieldToIntConverter : IValueConverter
    {
        /// <summary>
        /// Maps a boxed Field to its int value so the draggable list gets an int and no cast
        /// exception.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Field)
            {
                return (int)value;
            }
            // Null or any non-Field value yields -1, meaning no selection.
            return -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                // Any boxed int is cast back, so -1 returns (Field)-1, not (Field)0; only non-int
                // input such as null falls back to (Field)0.
                return (Field)value;
            }
            return (Field)0;
        }
    }
}
