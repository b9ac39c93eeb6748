/*
 * Builds a centered TextBlock style for one weekday cell, greyed out when that day is not among
 * the open days.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class DayFlagToForegroundColorBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The converter parameter names the day this cell shows and is unboxed as DayOfWeekFlags,
        /// so it must be one. Example: with open days Monday|Wednesday and parameter Tuesday, the
        /// Tuesday bit is missing, so the foreground turns silver. Parameter Monday keeps the
        /// default foreground.
        /// </summary>
        public object Convert(object value, Type targetType, object dayFlag, System.Globalization.CultureInfo culture)
        {
            Style retVal = new Style(typeof(TextBlock));

            //The Removed methods were not restoring the padding correctly so
            //for the moment we are setting them in the style.
            retVal.Setters.Add(new Setter(TextBlock.PaddingProperty, new Thickness(0)));

            retVal.Setters.Add(new Setter(TextBlock.MarginProperty, new Thickness(2)));
            retVal.Setters.Add(new Setter(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center));
            retVal.Setters.Add(new Setter(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center));

            if (value is DayOfWeekFlags)
            {
                DayOfWeekFlags isOpenDays = (DayOfWeekFlags)value;
                DayOfWeekFlags currentDay = (DayOfWeekFlags)dayFlag;

                if (!isOpenDays.HasFlag(currentDay))
                {
                    retVal.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Silver));
                }
            }
            else
            {
                // Any value that is not DayOfWeekFlags, such as null, greys the cell out.
                retVal.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Silver));
            }

            return retVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a two-way binding would reach this throw.
            throw new NotImplementedException();
        }

        #endregion
    }
}
