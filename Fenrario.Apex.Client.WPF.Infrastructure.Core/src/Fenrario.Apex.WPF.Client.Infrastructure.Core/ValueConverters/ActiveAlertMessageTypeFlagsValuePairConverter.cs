/*
 * Converts an ActiveAlertMessageTypeFlags value into the matching key/value pair from
 * EnumeratorTool's dictionary for that enum, and turns a pair back into its value, so the flags
 * can be bound to a list of named choices.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class ActiveAlertMessageTypeFlagsValuePairConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not an ActiveAlertMessageTypeFlags yields null; when no entry matches,
            // FirstOrDefault returns a default pair.
            return value is ActiveAlertMessageTypeFlags
                ? (object)EnumeratorTool.GetEnumeratorDictionary<ActiveAlertMessageTypeFlags>(true, false, true).FirstOrDefault(item => item.Value.Equals((ActiveAlertMessageTypeFlags)value))
                : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value that is not this exact pair type throws on the cast.
            return value != null ? (object)((KeyValuePair<string, ActiveAlertMessageTypeFlags>)value).Value : null;
        }
    }
}
