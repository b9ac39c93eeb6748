#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    /// <summary>
    /// This is the generic object converter that is used when using mass edit views
    /// </summary>
    /// <typeparam name="T">The type of the object that the properties are bound to</typeparam>
    /// <typeparam name="TViewModel">The type of the view model</typeparam>
    [ValueConversion(typeof(ObservableCollection<object>), typeof(object))]
    public class MassEditViewObjectConverter<T, TViewModel> : IValueConverter
    {
        #region Properties


        /// <summary>
        /// Gets or sets the collection that is being shown
        /// </summary>
        public ObservableCollection<TViewModel> Collection { get; set; }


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
            // A shared value comes only from a non-empty ObservableCollection<TViewModel> with a
            // string parameter. Any other input falls through to the placeholder below.
            ObservableCollection<TViewModel> collection = value as ObservableCollection<TViewModel>;
            string propertyName = parameter as string;
            object val = null;
            if (propertyName != null && collection != null && !(collection.Count <= 0))
            {
                //Gets the value of the property that is being bound when using the [] operator
                if (propertyName.Contains("[]"))
                {
                    // The parameter form "Path[].Property" splits into the list path before "[]"
                    // and the item property after "[]."; for example, "Lines[].Price" gives
                    // "Lines" and "Price".
                    string path = propertyName.Substring(0, propertyName.IndexOf("[]", StringComparison.InvariantCulture));
                    string property = propertyName.Substring(propertyName.IndexOf("[].", StringComparison.InvariantCulture) + 3);
                    // Accessors are built from the first view model and the first list item and
                    // then reused for every item, so all items must share the same property
                    // layout.
                    ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], path);
                    ReflectionPropertyAccessor prop2 = null;
                    bool found = false;
                    foreach (TViewModel item in collection)
                    {
                        var col = prop.GetValue(item) as System.Collections.IList;
                        if (col != null)
                        {
                            foreach (var listItem in col)
                            {
                                if (prop2 == null)
                                {
                                    prop2 = new ReflectionPropertyAccessor(listItem, property);
                                }

                                // The first list item found across all view models seeds val, and
                                // every later list item must equal it.
                                if (!found)
                                {
                                    val = prop2.GetValue(listItem);
                                    found = true;
                                }
                                // A null or differing value means there is no common value, so the
                                // search stops. Null or non-list entries are skipped, so if no
                                // list item exists val stays null.
                                if (val == null || !val.Equals(prop2.GetValue(listItem)))
                                {
                                    val = null;
                                    break;
                                }
                            }
                            // Once a mismatch has cleared val, the remaining view models are not
                            // checked.
                            if (found && val == null)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                    val = prop.GetValue(collection[0]);
                    foreach (TViewModel item in collection)
                    {
                        // Equals is the object override, so boxed value types compare by value,
                        // not by reference.
                        if (val == null || !val.Equals(prop.GetValue(item)))
                        {
                            val = null;
                            break;
                        }
                    }
                }
             }

            if (val != null) return val;
            // Mixed or missing values show as blank. Enum-bound targets get null and all other
            // targets get an empty string.
            if (typeof(T).IsEnum)
            {
                return null;
            }

            return string.Empty;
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
            string propertyName = parameter as string;
            T val;
            if (value is T)
            {
                // The ProjectResources.Empty text means "no value", so it becomes default(T)
                // instead of being stored as text.
                if (value is string && (string) value == ProjectResources.Empty)
                {
                    val = default(T);
                }
                else
                {
                    val = (T)value;
                }
            }
            else if (value is string)
            {
                if ((string) value == ProjectResources.Empty)
                {
                    val = default(T);
                }
                else
                {
                    // This parses with the binding culture. Text that T's type converter cannot
                    // read throws here.
                    val = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, culture, value as string);
                }
            }
            else if (value == null)
            {
                val = default(T);
            }
            else
            {
                // A value that is neither T, a string nor null is not written, and the collection
                // is returned unchanged.
                return Collection;
            }

            //Sets the value of the object to the collection that has been passed in
            if (propertyName != null)
            {
                if (propertyName.Contains("[]"))
                {
                    string path = propertyName.Substring(0, propertyName.IndexOf("[]", StringComparison.InvariantCulture));
                    string property = propertyName.Substring(propertyName.IndexOf("[].", StringComparison.InvariantCulture) + 3);
                    // This requires Collection to be set and non-empty, because the accessor is
                    // taken from its first item.
                    ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], path);
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        System.Collections.IList col = prop.GetValue(Collection[i]) as System.Collections.IList;
                        if (col != null)
                        {
                            ReflectionPropertyAccessor prop2 = null;
                            for (int j = 0; j < col.Count; j++)
                            {

                                if (prop2 == null)
                                {
                                    prop2 = new ReflectionPropertyAccessor(col[j], property);
                                }
                                // For Nullable<T>, a null input is written as null to every list
                                // item.
                                if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>) && value == null)
                                {
                                    prop2.SetValue(col[j], null);
                                }
                                else
                                {
                                    prop2.SetValue(col[j], val);
                                }
                            }
                        }
                    }
                }
                else
                {
                    ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>) && value == null)
                        {
                            prop.SetValue(Collection[i], null);
                        }
                        else
                        {
                            prop.SetValue(Collection[i], val);
                        }
                    }
                }
            }

            // The collection is returned as the new source value after every item holds the edited
            // value.
            return Collection;
        }
        #endregion
    }
}
