/*
 * A binding converter that turns an empty or non-sequence value into DBNull.Value and converts
 * lists back into RouteTemplateSet lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ValueConverters
{
    public class ComboBoxRouteTemplateSetListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the first element is probed: a two-item list is returned unchanged, while an
            // empty list yields DBNull.Value.
            var items = value as IEnumerable<object>;
            if (items == null || !items.GetEnumerator().MoveNext())
                return DBNull.Value;

            return items;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a List<object> is converted, and each element that fails the cast becomes null,
            // so {set, "x"} returns {set, null}.
            var items = value as List<object>;
            if (items != null)
                return items.ConvertAll(o => o as Common.Core.Models.RouteTemplateSet);
            
            return null;
        }
    }
}
