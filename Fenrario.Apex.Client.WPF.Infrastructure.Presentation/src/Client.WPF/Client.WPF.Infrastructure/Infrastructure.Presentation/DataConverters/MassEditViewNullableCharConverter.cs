namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

    #endregion

    /// <summary>
    /// This is the generic nullable character converter that is used when using mass edit views
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    public class MassEditViewNullableCharConverter<T> : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets or sets the collection that is being shown
        /// </summary>
        public ObservableCollection<T> Collection { get; set; }

        #endregion

        #region IValueConverter Members

        /// <summary>
        /// Converts a value: the character that all items share, as text; empty when they differ or have none.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<T> collection = value as ObservableCollection<T>;
            string propertyName = parameter as string;
            char? val = null;
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                // A boxed char unboxes through as char?, and anything else gives null.
                val = prop.GetValue(collection[0]) as char?;
                foreach (T item in collection)
                {
                    if (val != prop.GetValue(item) as char?)
                    {
                        val = null;
                        break;
                    }
                }
            }

            // The text editor gets an empty string, not null, when the items differ, have no
            // character, or there are none.
            return val.HasValue ? val.Value.ToString() : string.Empty;
        }

        /// <summary>
        /// Converts a value back: sets the first character of the text (or none) on every item.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string propertyName = parameter as string;
            if (propertyName == null || Collection == null || Collection.Count == 0)
            {
                return Collection;
            }

            string text = value as string;
            char? val = null;
            if (value is char)
            {
                // A char value passes straight through, without any text handling.
                val = (char)value;
            }
            else if (!string.IsNullOrEmpty(text) && text != ProjectResources.Empty)
            {
                // Only the first character is kept, so "abc" stores 'a'. Empty text and the
                // ProjectResources.Empty entry from the list converter both store null.
                val = text[0];
            }

            ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
            for (int i = 0; i < Collection.Count; i++)
            {
                // The same value, null included, is written to every item.
                prop.SetValue(Collection[i], val);
            }

            return Collection;
        }
        #endregion
    }
}
