namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Tools;
    #endregion

    /// <summary>
    /// Shows a time of day of a query expression, held as an XSD time, in a time editor, and reads it back.
    /// </summary>
    public class StringToDateTimeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            // Null, non-string and empty input all give null, so the time editor shows no time
            // instead of attempting a parse.
            return string.IsNullOrEmpty(text) ? null : (object)text.XsdTimeToDateTime();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a DateTime, including null, reads back as null.
            return value is DateTime ? ((DateTime?)(DateTime)value).DateTimeToXsdTime() : null;
        }
        #endregion
    }
}
