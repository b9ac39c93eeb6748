/*
 * Shows a bound sequence in a combo box only when it has an element, otherwise null, and maps a
 * List of object back to a List of Role.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ValueConverters
{
    public class ComboBoxRoleListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var listValue = value as IEnumerable<object>;
            // Null, any value not castable to IEnumerable<object> (such as a List<int>), and an
            // empty sequence all give null.
            if (listValue == null || !listValue.GetEnumerator().MoveNext())
            {
                return null;
            }
            return listValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var backValue = value as List<object>;

            if (backValue != null)
            {
                // Elements that are not Role become null entries in the result.
                return backValue.ConvertAll(o => o as Role);
            }
            return null;
        }
    }
}
