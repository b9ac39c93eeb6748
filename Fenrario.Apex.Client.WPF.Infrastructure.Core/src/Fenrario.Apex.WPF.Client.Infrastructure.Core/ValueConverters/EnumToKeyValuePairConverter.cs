/*
 * Maps an enum value to its entry in the display dictionary from EnumeratorTool, and maps a
 * selected pair back to its value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class EnumToKeyValuePairConverter<T> : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value of another type, or null, gives null. If no entry matches, FirstOrDefault
            // gives the default element instead.
            if (value is T)
            {
                T val = (T)value;
                return EnumeratorTool.GetEnumeratorDictionary<T>().FirstOrDefault(item => item.Value.Equals(val));
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Expects the same pair type that Convert produced; anything else throws on the cast.
            return ((KeyValuePair<string, T>)value).Value;
        }

        #endregion
    }
}
