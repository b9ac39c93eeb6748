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
    /// This is the generic duration converter that is used when using mass edit views: a time span
    /// that may be left empty (a custom property of the duration type)
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewDurationConverter<T> : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets or sets the collection that is being shown
        /// </summary>
        public ObservableCollection<T> Collection { get; set; }

        #endregion

        #region IValueConverter Members

        /// <summary>
        /// Converts a value: the duration that all items share, or null when they differ or have none.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            string propertyName = parameter as string;
            TimeSpan? val = null;
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                // A boxed TimeSpan unboxes through as TimeSpan?, and any other value, null
                // included, gives null.
                val = prop.GetValue(collection[0]) as TimeSpan?;
                foreach (T item in collection)
                {
                    // The lifted != treats two nulls as equal. Items that all have no duration
                    // still end with null.
                    if (val != prop.GetValue(item) as TimeSpan?)
                    {
                        val = null;
                        break;
                    }
                }
            }

            if (!val.HasValue)
            {
                return null;
            }
            // The editor works with DateTime, so the TimeSpan ticks are counted from 0001-01-01.
            // For example, 1h30m shows as 01:30 on day one, and 26h lands on the second day.
            return new DateTime(val.Value.Ticks);
        }

        /// <summary>
        /// Converts a value back: sets the duration (or none, when the editor is emptied) on every item.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string propertyName = parameter as string;
            if (propertyName == null || Collection == null || Collection.Count == 0)
            {
                return Collection;
            }

            // This stays null when the editor is emptied, which clears the duration on every item.
            TimeSpan? val = null;
            if (value is DateTime)
            {
                DateTime dVal = (DateTime)value;
                // This is the inverse of Convert, and the date part counts as whole days. For
                // example, 0001-01-02 01:00 becomes 1 day 1 hour.
                val = new TimeSpan(dVal.Ticks);
            }
            else if (!(value == null || (value is string && ((string)value).Length == 0)))
            {
                // Values that are neither a DateTime, null nor empty text leave every item
                // unchanged.
                return Collection;
            }

            ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
            for (int i = 0; i < Collection.Count; i++)
            {
                prop.SetValue(Collection[i], val);
            }

            return Collection;
        }
        #endregion
    }
}
