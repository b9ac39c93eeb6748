using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Microsoft.Practices.Prism;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    /// <summary>
    /// This class is used in AgentWeek View in order to convert a ItemsSource to a Collection of Territory (filtered by CustomerSite) and vice versa 
    /// The converter receives as parameter a list of Territory and returns the list of territory
    /// The column must be unbound (DataType must be set to Object) to avoid a converting exception like in the following thread
    /// https://www.devexpress.com/Support/Center/Question/Details/Q522994/sub-grid-different-converter-based-on-the-databound-column-datatype-types-of-value
    /// Please refer to the following thread for more details
    /// https://www.devexpress.com/Support/Center/Question/Details/Q222932/how-to-creating-a-distincted-instance-of-a-value-converter
    /// </summary>
    public class ComboBoxTerritoryCollectionConverter : IValueConverter
    {
        #region IValueConverter Implementation

        /// <summary>
        /// Converts a view collection of Territory to an Items Source
        /// </summary>
        /// <param name="value">A view collection of Territory</param>
        /// <param name="targetType">A string</param>
        /// <param name="parameter">(Not Used)</param>
        /// <param name="culture">(No used)</param>
        /// <returns>a list of territories</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The collection is passed through unchanged; any other type, including null, becomes
            // null.
            return value as ObservableCollection<Territory>;
        }

        /// <summary>
        /// Converts a list of territories view to a data context values list of territory
        /// </summary>
        /// <param name="value">A list of territories in the view</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">(Not Used)</param>
        /// <param name="culture">(No used)</param>
        /// <returns> A data context territories list</returns>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only a List<object> is accepted; any other value, including null, returns null.
            var territoriesViewList = value as List<object>;
            if (territoriesViewList == null)
            {
                return null;
            }

            // Every item must be a Territory, or Cast throws InvalidCastException while the list
            // is built.
            var territoriesList = territoriesViewList.Cast<Territory>().ToList();
            // A new collection is built, so the view list and the returned collection are separate
            // objects. An empty view list gives an empty collection.
            var territoryCollection = new ObservableCollection<Territory>();
            territoryCollection.AddRange(territoriesList);

            return territoryCollection;
        }

        #endregion
    }
}
