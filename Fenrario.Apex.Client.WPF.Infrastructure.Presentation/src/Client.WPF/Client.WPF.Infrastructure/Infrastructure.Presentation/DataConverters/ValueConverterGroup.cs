/*
 * Chains any number of converters so a binding can apply them as one. Every step gets the same
 * targetType, parameter and culture.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    #endregion

    /// <summary>
    /// Chains converters: converts through each in turn, and back through them in the opposite order.
    /// </summary>
    public class ValueConverterGroup : IValueConverter
    {
        public ValueConverterGroup()
        {
            Converters = new List<IValueConverter>();
        }

        #region Properties

        public List<IValueConverter> Converters { get; private set; }

        #endregion

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each converter receives the previous one's output. With an empty list the value
            // comes back unchanged.
            return Converters.Aggregate(value, (current, converter) => converter.Convert(current, targetType, parameter, culture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // AsEnumerable picks LINQ's Reverse, which yields a new sequence; List's own Reverse
            // would reorder the list in place. For [A, B] this computes
            // A.ConvertBack(B.ConvertBack(value)).
            return Converters.AsEnumerable().Reverse().Aggregate(value, (current, converter) => converter.ConvertBack(current, targetType, parameter, culture));
        }
        #endregion
    }
}
