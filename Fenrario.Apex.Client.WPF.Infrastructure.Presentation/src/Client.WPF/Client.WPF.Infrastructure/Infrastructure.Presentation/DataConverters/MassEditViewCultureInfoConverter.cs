namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    #endregion

    /// <summary>
    /// This is the culture converter that is used when using mass edit views: the culture selector
    /// shows and sets the name of the culture
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewCultureInfoConverter<T> : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets or sets the collection that is being shown
        /// </summary>
        public ObservableCollection<T> Collection { get; set; }

        #endregion

        #region IValueConverter Members

        /// <summary>
        /// Converts a value: the name of the culture that all items share, or null when they differ.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding passes the collection itself as the value, so this method reads that
            // argument and ignores the Collection property.
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            string propertyName = parameter as string;
            CultureInfo val = null;
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                // One accessor built on the first item serves every item, so every item must
                // expose the property named by the parameter.
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                val = prop.GetValue(collection[0]) as CultureInfo;
                foreach (T item in collection)
                {
                    // A null culture on the first item, or any item whose culture differs by
                    // Equals, makes the result null.
                    if (val == null || !val.Equals(prop.GetValue(item)))
                    {
                        val = null;
                        break;
                    }
                }
            }

            // Only the name goes to the selector. Null means the items differ, have no culture, or
            // the collection is empty.
            return val == null ? null : val.Name;
        }

        /// <summary>
        /// Converts a value back: sets the culture of the chosen name on every item.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string propertyName = parameter as string;
            CultureInfo val = value as CultureInfo;
            if (val == null && value is string)
            {
                // GetCultureInfo throws CultureNotFoundException for a name it does not know.
                val = CultureInfo.GetCultureInfo((string)value);
            }

            if (propertyName != null && val != null && Collection != null && Collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
                for (int i = 0; i < Collection.Count; i++)
                {
                    prop.SetValue(Collection[i], val);
                }
            }

            // The items are changed in place, and the same collection goes back to the source.
            return Collection;
        }
        #endregion
    }
}
