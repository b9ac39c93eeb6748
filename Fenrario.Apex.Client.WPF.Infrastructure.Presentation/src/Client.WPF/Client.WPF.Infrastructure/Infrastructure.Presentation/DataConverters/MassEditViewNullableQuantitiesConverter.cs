namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    #endregion

    /// <summary>
    /// This is the converter of whether the items hold quantities, used when using mass edit views:
    /// true when all items hold quantities, false when none does, null (indeterminate) otherwise
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewNullableQuantitiesConverter<T> : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets or sets the collection that is being shown
        /// </summary>
        public ObservableCollection<T> Collection { get; set; }

        #endregion

        #region IValueConverter Members

        /// <summary>
        /// Converts a value. 
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            string propertyName = parameter as string;
            bool? val = null;
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                // Only whether a value is there counts, not what the Quantities hold.
                val = prop.GetValue(collection[0]) != null;
                foreach (T item in collection)
                {
                    // Once some items hold quantities and others hold none, the result is null,
                    // which shows as indeterminate.
                    if (val != (prop.GetValue(item) != null))
                    {
                        val = null;
                        break;
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// Converts a value back: gives quantities to the items that hold none, or takes them from all items.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string propertyName = parameter as string;
            bool? enabled = value as bool?;
            // A null (indeterminate) value leaves every item as it is.
            if (propertyName == null || !enabled.HasValue || Collection == null || Collection.Count == 0)
            {
                return Collection;
            }

            ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
            for (int i = 0; i < Collection.Count; i++)
            {
                if (!enabled.Value)
                {
                    // Unchecking takes the quantities away from every item.
                    prop.SetValue(Collection[i], null);
                }
                else if (prop.GetValue(Collection[i]) == null)
                {
                    // Checking adds new Quantities only where none are held, so existing values
                    // are kept.
                    prop.SetValue(Collection[i], new Quantities());
                }
            }

            return Collection;
        }
        #endregion
    }
}
