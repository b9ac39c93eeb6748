/*
 * Builds a per-binding copy of an OverrideViewModel from two to five bound values. These are the
 * source view model, a date string, and optionally a time string, a format string and a boolean
 * text passed as Copy's last argument. When there is no source-set view model, it returns the
 * shared NotOverridableViewModel.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
    
    #endregion

    public class OverrideViewModelConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // Fewer than two or more than five values throw an ArgumentException that carries no
            // message.
            if (value.Length < 2 || value.Length > 5)
            {
                throw new ArgumentException();
            }

            var originalTimeWindow = value[0] as OverrideViewModel;

            if (originalTimeWindow == null || !originalTimeWindow.IsSourceSet)
            {
                return OverrideViewModel.NotOverridableViewModel;
            }

            var date = (string)value[1];
            // With only two values the date string doubles as the time, so {vm, d} leads to
            // vm.Copy(d, d, null, true).
            var time = date;
            if (value.Length > 2)
            {
                time = (string)value[2];
            }

            string format = null;
            if (value.Length > 3)
            {
                format = (string)value[3];
            }

            var addNewWhenModified = true;

            if (value.Length > 4)
            {
                var dateTimeConverting = (string)value[4];
                // bool.Parse accepts only "true" or "false" in any letter case, and other text
                // throws a FormatException.
                addNewWhenModified = bool.Parse(dateTimeConverting);
            }

            return originalTimeWindow.Copy(date, time, format, addNewWhenModified);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
