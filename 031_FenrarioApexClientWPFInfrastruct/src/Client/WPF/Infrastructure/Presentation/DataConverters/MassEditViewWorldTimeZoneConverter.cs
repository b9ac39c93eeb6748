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
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var worldTimeZone = value as Fenrario.Base.TimeZone.WorldTimeZone;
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
