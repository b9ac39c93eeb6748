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
    /// This is the generic color converter that is used when using mass edit views.
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewColorConverter<T> : IValueConverter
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
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            string propertyName = parameter as string;
            // Shows the color that all items share for the named property. A missing name, an
            // empty collection or any differing item gives a default Color.
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                // The accessor is built from the first item and reused for all, so every item must
                // have this property.
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                Color color = (Color)prop.GetValue(collection[0]);
                if (color == null)
                {
                    return new Color();
                }
                foreach (T item in collection)
                {
                    if (!color.Equals(prop.GetValue(item)))
                    {
                        return new Color();
                    }
                }
                return color;
            }

            return new Color();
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
            // The value must be a Color, or the cast throws.
            Color val = (Color)value;
            if (val != null)
            {
                string propertyName = parameter as string;
                if (propertyName != null)
                {
                    // This writes to every item of Collection, not of the bound value, so
                    // Collection must be set and must not be empty.
                    ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        prop.SetValue(Collection[i], val);
                    }
                }
            }

            // Collection is returned for the binding source, with each item already changed.
            return Collection;
        }
        #endregion
    }
}
