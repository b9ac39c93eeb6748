using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    /// <summary>
    /// This class is used in AgentWeek View in order to convert a ItemsSource List like "(['1','2','3'])" to a list of strings formatted as following ["Cycle Week 1", "Cycle Week 2", "Cycle Week 3"] and vice versa 
    /// The column must be unbound (DataType must be set to Object) to avoid a converting exception like in the following thread
    /// https://www.devexpress.com/Support/Center/Question/Details/Q522994/sub-grid-different-converter-based-on-the-databound-column-datatype-types-of-value
    /// Please refer to the following thread for more details
    /// https://www.devexpress.com/Support/Center/Question/Details/Q222932/how-to-creating-a-distincted-instance-of-a-value-converter
    /// </summary>
    public class ComboBoxCycleWeekCollectionConverter : IValueConverter
    {
        #region IValueConverter Implementation

        /// <summary>
        /// Converts a view collection Cycle Week of Integer to a list of formatted strings.
        /// </summary>
        /// <param name="value">A list of Cycle Weeks in the view model</param>
        /// <param name="targetType">A string</param>
        /// <param name="parameter">(Not Used)</param>
        /// <param name="culture">(No used)</param>
        /// <returns>a list of formatted cycle week strings</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not an ObservableCollection<int>, including null, yields an empty
            // list rather than null.
            var formattedWeekList = new List<string>();
            var weeks = value as ObservableCollection<int>;
            // Each week is formatted with the resource caption, so the displayed text follows
            // ProjectResources.CycleWeekCaption.
            weeks?.ToList().ForEach(w => formattedWeekList.Add(string.Format(ProjectResources.CycleWeekCaption, w)));
            return formattedWeekList;
        }

        /// <summary>
        /// Converts a formated week string collection collection values of integer
        /// </summary>
        /// <param name="value">A list of Cycle Weeks list with formmatted strings</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">(Not Used)</param>
        /// <param name="culture">(No used)</param>
        /// <returns> A collection of cycle week numbers</returns>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only a List<object> is converted back; any other value, including null, returns
            // null.
            var weeksViewList = value as List<object>;
            if (weeksViewList == null)
            {
                return null;
            }

            var formattedWeekList = weeksViewList.Cast<string>().ToList();
            var weeksCollection = new ObservableCollection<int>();
            // Only the digits of each caption are kept and parsed, so "Cycle Week 12" becomes 12.
            // A caption with no digits gives an empty string, and ToInt32 throws on it.
            formattedWeekList.ForEach(w => weeksCollection.Add(System.Convert.ToInt32(new string(w.Where(char.IsDigit).ToArray()))));

            return weeksCollection;
        }

        #endregion
    }
}
