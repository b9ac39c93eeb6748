namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
    #endregion

    /// <summary>
    /// This is the generic string list converter that is used when using mass edit views
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewStringListConverter<T> : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This builds the distinct non-empty strings of the items, in the order they are first
            // seen. Null and "" are never listed.
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            // The parameter must be a Tuple of the property name and the includeEmpty flag.
            var parameters = parameter as Tuple<string, bool>;
            string propertyName = parameters.Item1;
            bool includeEmpty = parameters.Item2;
            List<string> val = new List<string>();
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                foreach (T item in collection)
                {
                    string comparisonVal = prop.GetValue(item) as string;
                    if (!val.Contains(comparisonVal) && comparisonVal != null && comparisonVal.Length > 0)
                    {
                        val.Add(comparisonVal);
                    }
                }

                // The ProjectResources.Empty entry goes at the end of the list, and only when
                // includeEmpty is false.
                if (!includeEmpty)
                {
                    val.Add(ProjectResources.Empty);
                }
            }

            // The list is empty, with no Empty entry, when there is no property name or the
            // collection is empty.
            return val;
        }

        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The list only feeds the choices, so nothing is written back through this converter.
            throw new NotSupportedException();
        }
        #endregion
    }
}
