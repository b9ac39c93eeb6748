namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    #endregion

    /// <summary>
    /// Converter for bindings between the days of week flags checkboxes to the backing day of the week properties in the view model
    /// </summary>
    /// <typeparam name="T">The view model type that is to be bound to</typeparam>
    public class MassEditViewDaysOfTheWeekConverter<T> : IValueConverter
    {
        #region Properties

        /// <summary>
        /// Gets or sets the collection that is being shown
        /// </summary>
        public ObservableCollection<T> Collection { get; set; }

        /// <summary>
        /// Gets or sets the original Items before a copy of the collection was done
        /// </summary>
        public IList OriginalItems { get; set; }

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
            // The parameter carries the property name and the day flag or flags that this checkbox
            // stands for.
            Tuple<string, DayOfWeekFlags> tagParameter = parameter as Tuple<string, DayOfWeekFlags>;
            var propertyName = tagParameter.Item1;
            var daysOfTheWeekFlags = tagParameter.Item2;
            bool? val = null;
            if (propertyName != null && collection != null && collection.Count > 0)
            {
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(collection[0], propertyName);
                DayOfWeekFlags masterFlags = (DayOfWeekFlags)prop.GetValue(collection[0]);

                // With several bits, HasFlag is true only when all of them are set. For example,
                // Monday|Tuesday checked against Monday gives true.
                val = masterFlags.HasFlag(daysOfTheWeekFlags);

                foreach (T item in collection)
                {
                    DayOfWeekFlags flags = (DayOfWeekFlags)prop.GetValue(item);
                    // Once any item disagrees with the first one, the checkbox shows as
                    // indeterminate (null).
                    if (val != flags.HasFlag(daysOfTheWeekFlags))
                    {
                        val = null;
                        break;
                    }
                }
            }
            // The result is null when there is no property name or the collection is empty.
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
            // A null value is the indeterminate state chosen in a three-state checkbox. Each item
            // then gets its own original setting for this day back.
            bool? val = value as bool?;
            Tuple<string, DayOfWeekFlags> tagParameter = parameter as Tuple<string, DayOfWeekFlags>;
            string propertyName = tagParameter.Item1;
            DayOfWeekFlags daysOfTheWeekFlags = tagParameter.Item2;
       
            if (propertyName != null)
            {
                // The accessor is built on Collection[0], so Collection must hold at least one
                // item here.
                ReflectionPropertyAccessor prop = new ReflectionPropertyAccessor(Collection[0], propertyName);
                for (int i = 0; i < Collection.Count; i++)
                {
                    DayOfWeekFlags flags = (DayOfWeekFlags)prop.GetValue(Collection[i]);
                    if (!val.HasValue)
                    {
                        // OriginalItems must line up with Collection index by index, because item
                        // i is restored from OriginalItems[i].
                        DayOfWeekFlags originalFlags = GetOriginalFlags(i, propertyName);
                        if (originalFlags.HasFlag(daysOfTheWeekFlags))
                        {
                            // Only the bits of this checkbox change, and the other days are kept.
                            // For example, Tuesday | Monday gives Monday|Tuesday.
                            flags = flags | daysOfTheWeekFlags;
                        }
                        else
                        {
                            // This clears just these bits. For example, Monday|Tuesday & ~Monday
                            // leaves Tuesday.
                            flags = flags & ~daysOfTheWeekFlags;
                        }
                        prop.SetValue(Collection[i], flags);
                    }
                    else
                    {
                        if (flags.HasFlag(daysOfTheWeekFlags) != val)
                        {
                            // XOR flips the checkbox's bits, and only items whose state differs
                            // from val are written. For a single day this sets or clears it to
                            // match val.
                            flags = flags ^ daysOfTheWeekFlags;
                            prop.SetValue(Collection[i], flags);
                        }
                    }
                }
            }

            return Collection;
        }
        #endregion

        /// <summary>
        /// Reads the flags from the item as it was before the copy, using the property path without
        /// its copy prefix.
        /// </summary>
        private DayOfWeekFlags GetOriginalFlags(int index, string property)
        {
            // For example, "ModelCopy.Days" becomes "Days", so the path resolves on the original
            // item rather than on its copy.
            var truncatedProperty = property.Replace("ModelCopy.", "");
            return (DayOfWeekFlags)new ReflectionPropertyAccessor(OriginalItems[index], truncatedProperty).GetValue(OriginalItems[index]);
        }
    }
}
