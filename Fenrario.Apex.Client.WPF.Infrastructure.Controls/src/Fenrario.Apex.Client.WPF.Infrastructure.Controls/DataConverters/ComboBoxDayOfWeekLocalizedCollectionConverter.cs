using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    /// <summary>
    ///     This class is used in JobClass view in order to convert a ItemsSource to a localized ItemSource and vice versa
    ///     The converter receives as parameter a list of DayOfWeek or a list of DayOfWeek name and returns the localized formatted day name
    ///     The column must be unbound (DataType must be set to Object) to avoid a converting exception like in the following thread
    ///     https://www.devexpress.com/Support/Center/Question/Details/Q522994/sub-grid-different-converter-based-on-the-databound-column-datatype-types-of-value
    ///     The alternative would be to create a converter for each day of the week
    ///     Please refer to the following thread for more details
    ///     https://www.devexpress.com/Support/Center/Question/Details/Q222932/how-to-creating-a-distincted-instance-of-a-value-converter
    /// </summary>
    public class ComboBoxDayOfWeekLocalizedCollectionConverter : IValueConverter
    {
        #region IValueConverter Implementation

        /// <summary>
        ///     Converts a DayOfWeek list to a localized DayOfWeek list
        /// </summary>
        /// <param name="value">A DayOfWeek list</param>
        /// <param name="targetType">A string</param>
        /// <param name="parameter">(Not Used) </param>
        /// <param name="culture">(No Used)</param>
        /// <returns>a localized DayOfWeek list</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var localizedItemList = new ObservableCollection<string>();
            // DayNames starts with Sunday, matching the DayOfWeek values 0 to 6, so the enum value
            // indexes it directly. For example, DayOfWeek.Monday (1) gives the UI culture's name
            // for Monday.
            var localizedDayOfWeekArray = System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.DayNames;
            var dayOfWeekList = value as ObservableCollection<DayOfWeek>;
            //From Dto to View
            if (dayOfWeekList != null)
            {
                foreach (var dotNetDayName in dayOfWeekList)
                {
                    var localizedDayOfWeek = localizedDayOfWeekArray[(int) dotNetDayName];
                    localizedItemList.Add(localizedDayOfWeek);
                }
            }
            else
            {
                //From View To Dto
                if (value is List<string>)
                {
                    // Items are DayOfWeek names such as "Monday". A null item or an unknown name
                    // throws an ArgumentException and is logged and skipped, so the result can be
                    // shorter than the input.
                    foreach (var day in value as List<string>)
                    {
                        try
                        {
                            var dayOfWeek = (int) Enum.Parse(typeof(DayOfWeek), day);
                            var localizedDayOfWeek = localizedDayOfWeekArray[dayOfWeek];
                            localizedItemList.Add(localizedDayOfWeek);
                        }
                        catch (ArgumentException ex)
                        {
                            _customLogger.LogWarning("Day of the week not valid, can not parse it", ex);
                        }
                    }
                }
            }

            // This is always a new collection. Any other input type gives an empty collection,
            // never null.
            return localizedItemList;
        }

        /// <summary>
        ///     Converts a localized list of days to a DayOfWeek list
        /// </summary>
        /// <param name="value">A localized list of days</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">(Not Used) </param>
        /// <param name="culture">(No Used)</param>
        /// <returns>
        ///     A DayOfWeek list, or null if the value is not a list
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only List<object> is accepted; any other type returns null.
            var daysOfWeekList = value as List<object>;
            if (daysOfWeekList == null)
            {
                return null;
            }

            var daysList = new ObservableCollection<DayOfWeek>();
            // Names are matched exactly, and case-sensitively, against the UI culture current at
            // this call. They must therefore come from Convert under the same culture.
            var localizedDayOfWeekArray = System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.DayNames;
            foreach (var day in daysOfWeekList)
            {
                var dayOfWeek = Array.FindIndex(localizedDayOfWeekArray, x => x.Equals(day));
                daysList.Add((DayOfWeek) dayOfWeek);
            }

            return daysList;
        }

        #endregion

        #region Private / Protected Members

        /// <summary>
        /// This is an instance field, so each converter instance creates its own logger.
        /// </summary>
        private ICustomLogger _customLogger = new CustomLogger();

        #endregion
    }
}
