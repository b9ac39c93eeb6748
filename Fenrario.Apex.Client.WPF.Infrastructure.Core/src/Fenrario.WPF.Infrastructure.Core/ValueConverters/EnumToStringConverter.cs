/*
 * Generic base converter that shows a value of enum type T as its localized text from
 * EnumeratorTool and maps that text back to T; subclasses only fix T.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class EnumToStringConverter<T> : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a T, including null, yields an empty string.
            return value is T
                ? EnumeratorTool.GetLocalizedValue((T)value)
                : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null
                ? (object)EnumeratorTool.GetEnumeratorByLocalizedValue<T>((string)value)
                : null;
        }
    }
}
