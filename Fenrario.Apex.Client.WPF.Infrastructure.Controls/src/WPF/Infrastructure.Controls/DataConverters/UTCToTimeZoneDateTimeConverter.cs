namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Base.TimeZone;

    #endregion

    /// <summary>
    /// Converts a UTC <see cref="DateTime"/> into the time of the world time zone given as parameter, and back.
    /// </summary>
    public class UTCToTimeZoneDateTimeConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only DateTime values are shifted; anything else, null included, is returned
            // unchanged.
            if (value is DateTime)
            {
                return GetTimeZone(parameter).FromUniversalTime((DateTime)value);
            }

            return value;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
            {
                // Inverse of Convert, so a round trip returns the original UTC value only when
                // both directions are given the same zone parameter.
                return GetTimeZone(parameter).ToUniversalTime((DateTime)value);
            }

            return value;
        }

        /// <summary>
        /// The time zone of the parameter, which callers give as either world time zone; none is UTC.
        /// </summary>
        private static Fenrario.Base.TimeZone.WorldTimeZone GetTimeZone(object parameter)
        {
            // The client model zone is checked first and mapped to the base zone type, because the
            // conversions are only made on Fenrario.Base.TimeZone.WorldTimeZone.
            if (parameter is Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone)
            {
                return ((Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone)parameter).ToBaseWorldTimeZone();
            }

            return parameter is Fenrario.Base.TimeZone.WorldTimeZone ? (Fenrario.Base.TimeZone.WorldTimeZone)parameter : Fenrario.Base.TimeZone.WorldTimeZone.UTC;
        }
    }
}
