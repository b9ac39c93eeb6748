using System;
using DevExpress.Xpf.Editors;
using System.Windows.Controls;
using DevExpress.Xpf.Editors.Popups.Calendar;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Markup;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// ProvideValue returns this instance, so it can be written in XAML directly as a markup
    /// extension converter.
    /// </summary>
    class RestrictedDateEditConverter : MarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Converts
        /// </summary>
        /// <param name="values"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A date counts as enabled unless values[0] is a Button carrying a DateTime.
            bool isEnabled = true;
            var button = values[0] as Button;
            
            if (button != null)
            {
                var dateTime = DateEditCalendarBase.GetDateTime(button) as DateTime?;
                if (dateTime != null)
                {
                    isEnabled = IsDateEnabled(dateTime.Value);
                }
            }
            return isEnabled;
        }


        /// <summary>
        /// Converts back
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // One-way only.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Provdes a value
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        /// <summary>
        /// Determines whether date is enabled
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public virtual bool IsDateEnabled(DateTime dateTime)
        {
            // Subclasses override this to choose which dates are enabled. The default allows
            // Mondays only.
            return dateTime.DayOfWeek == DayOfWeek.Monday;
        }
    }
}
