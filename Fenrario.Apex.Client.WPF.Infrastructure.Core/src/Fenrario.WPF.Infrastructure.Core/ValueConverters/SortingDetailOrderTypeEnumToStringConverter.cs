/*
 * Wraps a SortingDetail.OrderType in a key/value pair whose key is its localized text, for
 * selectors that list such pairs, and returns the pair's Value on the way back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using OrderType = Fenrario.Apex.Client.Common.Core.Models.SortingDetail.OrderType;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class SortingDetailOrderTypeEnumToStringConverter : IValueConverter
    {
        #region Interface Members

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is OrderType)
            {
                var type = (OrderType)value;
                // Builds a new pair on each call rather than looking one up; any input that is not
                // an OrderType, including null, returns null.
                return new KeyValuePair<string, OrderType>(type.ToLocalizedString(), type);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null ? (object)((KeyValuePair<string, OrderType>)value).Value : null;
        }
        #endregion

        #endregion
    }
}
