/*
 * Shows a bound sequence in a list box, putting a one-item list holding the AllHosRuleSetsCaption
 * text from RegionEditView in its place when the sequence is missing or empty, and maps a List of
 * object back to a List of strings.
 */
using Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ValueConverters
{
    public class ListBoxHosRuleSetListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var listValue = value as IEnumerable<object>;
            // A List<int> or other value not castable to IEnumerable<object> is treated like null
            // here.
            if (listValue == null || !listValue.GetEnumerator().MoveNext())
            {
                return new List<string> { RegionEditView.AllHosRuleSetsCaption };
            }
            return listValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var backValue = value as List<object>;

            if (backValue != null)
            {
                // Each element's ToString becomes one entry, so a null element throws; a typed
                // List<string> is not a List<object> and gives null.
                return backValue.ConvertAll(o => o.ToString());
            }
            return null;
        }
    }
}
