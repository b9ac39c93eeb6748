using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    /// <summary>
    /// Cascade WorldTimeZone in mass edit view.
    /// </summary>
    public partial class MassEditViewWorldTimeZoneConverter<T> : IValueConverter
    {
        /// <summary>
        /// Gets or sets the mass edit collection, which is PagedCollectionView with ObservableCollection.
        /// </summary> 
        public ObservableCollection<T> Collection { get; set; }

        /// <summary>
        /// Converts a value: the time zone that all items share (as the time zone control lists it), or null when they differ.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the shared value only when every item holds an equal, non-null value. An
            // empty or null collection, or a missing parameter, gives null. The property is looked
            // up on the first item and reused for all items.
            var collection = value as ObservableCollection<T>;
            var propertyName = parameter as string;
            object timeZone = null;
            if ((collection != null) && (collection.Count > 0) && (propertyName != null))
            {
                var accessor = new ReflectionPropertyAccessor(collection[0], propertyName);
                timeZone = accessor.GetValue(collection[0]);
                foreach (T item in collection)
                {
                    if ((timeZone == null) || !timeZone.Equals(accessor.GetValue(item)))
                    {
                        return null;
                    }
                }
            }

            // The base form is returned so the value matches the entries the time zone control
            // lists. Other values pass through unchanged.
            return timeZone is WorldTimeZone ? ((WorldTimeZone)timeZone).ToBaseWorldTimeZone() : timeZone;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Writes the chosen zone to the named property of every item in Collection, not in the
            // bound value, and returns Collection. The accessor comes from Collection[0], so
            // Collection must be non-empty whenever a zone arrives.
            var worldTimeZone = value as Fenrario.Base.TimeZone.WorldTimeZone?;
            var propertyName = parameter as string;
            if ((worldTimeZone != null) && (propertyName != null))
            {
                var propertyValue = (WorldTimeZone)value;
                var accessor = new ReflectionPropertyAccessor(Collection[0], propertyName);
                for (int i = 0; i < Collection.Count; i++)
                {
                    accessor.SetValue(Collection[i], propertyValue);
                }
            }

            return Collection;
        }
    }
}
