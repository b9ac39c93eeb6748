namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Shows a character (of a query expression) as text and reads back the first character of the text.
    /// </summary>
    public class CharToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (value is char)
            {
                return value;
            }
            // Only the first character is kept: "ab" reads back as 'a'. Empty text and values of
            // other types give null.
            return string.IsNullOrEmpty(text) ? null : (object)text[0];
        }
        #endregion
    }
}
