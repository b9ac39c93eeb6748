namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Marks the date and time that a mass edit shows and sets as universal time.
    /// </summary>
    public class DateTimeToDateTimeUTCConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // SpecifyKind changes only Kind, not the ticks, so the clock time shown is never
            // shifted.
            return value is DateTime ? (object)DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Read-back values are marked UTC the same way, without conversion.
            return value is DateTime ? (object)DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : value;
        }
        #endregion
    }
}
