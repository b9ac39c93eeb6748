/*
 * Renders a stop's or daily order container's missed time window as a right-aligned, coloured
 * TextBlock for a grid cell. The first binding value identifies the column, through an edit grid
 * cell's column name or renderer data, and selects the actual or the planned missed duration. The
 * second value is the row item. The duration type chooses the brush and whether a negative sign is
 * prefixed. Any unrecognised input returns null, which leaves the cell without content.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataConverters
{
    public class StopToMissedTimeWindowConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Exactly two bound values are expected: the cell context first and the row item
            // second.
            if (values.Length != 2)
            {
                return null;
            }

            TimeSpan? missedPeriodDuration = null;
            MissedTimeWindowType? type = null;

            Stop stop = values[1] as Stop;
            DailyOrderContainer dailyOrderContainer = values[1] as DailyOrderContainer;
            
            // Continues when the row is either a stop carrying a serviceable stop value or a daily
            // order container, and returns null for anything else.
            if(stop == null || stop.ServiceableStopValue == null)
            {
                if(dailyOrderContainer == null)
                {
                    return null;
                }
            }

            string identifier;
            if (values[0] is EditGridCellData)
            {
                identifier = (values[0] as EditGridCellData).Column.Name;
            }
            else if (values[0] is RendererData)
            {
                identifier = (values[0] as RendererData).Identifier;
            }
            else
            {
                return null;
            }

            if (identifier == StopPropertyDescriptorList.MissedTimeWindowIdentifier)
            {
                missedPeriodDuration = stop?.ServiceableStopValue.MissedTimeWindowDuration;
                type = stop?.ServiceableStopValue.MissedTimeWindowDurationType;
            }
            else if (identifier == StopPropertyDescriptorList.PlannedMissedTimeWindowIdentifier || identifier == DailyOrderContainerPropertyDescriptorList.PlannedMissedTimeWindowIdentifier)
            {
                if(stop != null)
                {
                    missedPeriodDuration = stop.ServiceableStopValue?.PlannedMissedTimeWindowDuration;
                    type = stop.ServiceableStopValue?.PlannedMissedTimeWindowDurationType;
                }

                if (dailyOrderContainer != null)
                {
                    missedPeriodDuration = dailyOrderContainer.PlannedMissedTimeWindowDuration;
                    type = dailyOrderContainer.PlannedMissedTimeWindowDurationType;
                }
            }
            else
            {
                return null;
            }

            // With no duration, nothing is shown even when a type is set.
            if (missedPeriodDuration.HasValue)
            {
                // Both NumberOfHours types get the negative sign and the TimeOfDay types do not. A
                // type not matched here, null included, is drawn in black without a sign.
                if (type == MissedTimeWindowType.LateForNumberOfHours)
                {
                    return CreateTextBlock(missedPeriodDuration.Value, Brushes.DarkCyan, true);
                }
                else if (type == MissedTimeWindowType.LateForTimeOfDay)
                {
                    return CreateTextBlock(missedPeriodDuration.Value, Brushes.Red,false);
                }
                else if (type == MissedTimeWindowType.EarlyForNumberOfHours)
                {
                    return CreateTextBlock(missedPeriodDuration.Value, Brushes.MediumBlue, true);
                }
                else if (type == MissedTimeWindowType.EarlyForTimeOfDay)
                {
                    return CreateTextBlock(missedPeriodDuration.Value, Brushes.MediumVioletRed, false);
                }
                else 
                {
                    return CreateTextBlock(missedPeriodDuration.Value, Brushes.Black, false);
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// The early flag only prefixes the current culture's negative sign to the
        /// ToTotalHourString text, and the alignment and margins are the same for every call.
        /// </summary>
        private TextBlock CreateTextBlock(TimeSpan timeSpan, Brush brush, bool early)
        {
            TextBlock missedPeriodTextBlock = new TextBlock() { VerticalAlignment = System.Windows.VerticalAlignment.Center, HorizontalAlignment = System.Windows.HorizontalAlignment.Right, Margin = new System.Windows.Thickness(5, 0, 5, 0), Foreground = brush };

            if(early)
            {
                missedPeriodTextBlock.Text = NumberFormatInfo.CurrentInfo.NegativeSign + timeSpan.ToTotalHourString(true, false, true);
            }
            else
            {
                missedPeriodTextBlock.Text = timeSpan.ToTotalHourString(true, false, true);
            }
            return missedPeriodTextBlock;
        }
    }
}
