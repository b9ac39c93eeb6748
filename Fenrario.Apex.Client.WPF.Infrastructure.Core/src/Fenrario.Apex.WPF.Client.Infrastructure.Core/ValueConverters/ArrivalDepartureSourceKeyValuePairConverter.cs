/*
 * Turns a MobileDataSource into a pair of its arrival/departure display string and the value
 * itself, and turns a selected pair back into the value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Region;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class ArrivalDepartureSourceKeyValuePairConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a MobileDataSource, null included, gives null.
            MobileDataSource? mobileDataSource = value as MobileDataSource?;

            if (!mobileDataSource.HasValue)
            {
                return null;
            }

            MobileDataSource source = mobileDataSource.Value;

            // The pair's key comes from ToArrivalDepartureSourceString, so it matches the text
            // shown in a list of such pairs.
            return new KeyValuePair<string, MobileDataSource>(source.ToArrivalDepartureSourceString(), source);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // A non-null value that is not this pair type throws InvalidCastException.
            return ((KeyValuePair<string, MobileDataSource>)value).Value;
        }

        #endregion
    }
}
