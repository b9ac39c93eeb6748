namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    using Microsoft.Practices.Prism;
    
    #endregion

    /// <summary>
    /// Used to convert the <b>Checked</b> property of <see cref="DevExpress.Xpf.Editors.CheckedComboBoxEdit"/>
    /// to the value needed by <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces.IDaysOfTheWeekViewModel"/> ViewModel.
    /// Used to shed some light where conversion unknowingly needs to occur for 
    /// <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces.IDaysOfTheWeekViewModel"/>
    /// </summary>
    public class ComboBoxDayOfWeekCollectionConverter : IValueConverter
    {        
        #region IValueConverter Members
        /// <summary>
        /// Converts a collection of days the ViewModel expects to combo box understandable check box values.
        /// </summary>
        /// <param name="value">The <see cref="ObservableCollection{DayOfWeek}"/></param>
        /// <param name="targetType"><see cref="System.Object"/></param>
        /// <param name="parameter"><see cref="System.Object"/></param>
        /// <param name="culture"><see cref="CultureInfo"/></param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Passes the collection through unchanged. Any other type yields null, so the editor
            // gets no checked items.
            return value as ObservableCollection<DayOfWeek>;
        }

        /// <summary>
        /// Converts the combo box days collection to a strongly DayOfWeek <see cref="ObservableCollection{DayOfWeek}"/> collection.
        /// </summary>
        /// <param name="value">The <see cref="List{Object}"/>.</param>
        /// <param name="targetType"><see cref="Type"/></param>
        /// <param name="parameter"><see cref="Object"/></param>
        /// <param name="culture"><see cref="CultureInfo"/></param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a List<object> is accepted. Any other collection type returns null, which is
            // then pushed to the view model.
            var list = value as List<object>;
            if (list == null)
            {
                return null;
            }

            // Every item must be a DayOfWeek, otherwise the cast throws. An empty list gives an
            // empty, non-null collection.
            var mappedList = list.Cast<DayOfWeek>().ToList();
            // A fresh collection is built, so the view model never holds the editor's own list.
            var convertedList = new ObservableCollection<DayOfWeek>();
            convertedList.AddRange(mappedList);
            return convertedList;
        }
        #endregion
    }
}
