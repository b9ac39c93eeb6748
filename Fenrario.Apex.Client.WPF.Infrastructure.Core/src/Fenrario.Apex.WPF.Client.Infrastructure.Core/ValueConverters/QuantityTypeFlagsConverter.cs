/*
 * Binds single QuantityType flags to booleans: Convert tests whether the parameter flag is set,
 * and ConvertBack toggles that flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;

#region Using Directives

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class QuantityTypeFlagsConverter : IValueConverter
    {
        #region Interface Members

        #region IValueConverter Members

        /// <summary>
        /// The last bound value, which ConvertBack needs; every binding that uses one instance
        /// shares it.
        /// </summary>
        private QuantityType _quantityType;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var input = (QuantityType) parameter;
            _quantityType = (QuantityType) value;

            return (uint) (input & _quantityType) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // XOR toggles the flag, so a stored 0b0101 with parameter 0b0001 becomes 0b0100.
            _quantityType ^= (QuantityType) parameter;
            return _quantityType;
        }

        #endregion

        #endregion
    }
}
