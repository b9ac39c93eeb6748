namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
    #endregion

    /// <summary>
    /// This is the generic nullable character list converter that is used when using mass edit views:
    /// the characters that the items hold, to choose from
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewNullableCharListConverter<T> : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Converts a value. 
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This builds the distinct characters of the items as one-character strings, in the
            // order they are first seen.
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            var parameters = parameter as Tuple<string, bool>;
            // The parameter must be a Tuple of the property name and the includeEmpty flag.
            string propertyName = parameters.Item1;
            bool includeEmpty = parameters.Item2;
            List<string> val = new List<string>();
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                foreach (T item in collection)
                {
                    char? comparisonVal = prop.GetValue(item) as char?;
                    // Items without a character are skipped, and duplicates are dropped by string
                    // comparison.
                    if (comparisonVal.HasValue && !val.Contains(comparisonVal.Value.ToString()))
                    {
                        val.Add(comparisonVal.Value.ToString());
                    }
                }

                // The ProjectResources.Empty entry goes at the end of the list, and only when
                // includeEmpty is false.
                if (!includeEmpty)
                {
                    val.Add(ProjectResources.Empty);
                }
            }

            return val;
        }

        /// <summary>
        /// Converts a value. 
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The list only feeds the choices, so nothing is written back through this converter.
            throw new NotSupportedException();
        }
        #endregion
    }
}
