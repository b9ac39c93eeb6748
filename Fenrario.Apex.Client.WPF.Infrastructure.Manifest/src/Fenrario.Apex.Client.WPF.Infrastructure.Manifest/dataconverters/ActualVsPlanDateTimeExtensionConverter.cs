/*
 * Builds a styled, right-aligned TextBlock for a stop's arrival or departure time cell in a grid.
 * A multi-binding supplies the cell data and the Stop. The column's field name picks both the time
 * value and the time-window state that colours it. The value's data quality then adds bold, italic
 * or underline. Conversion is one way, since ConvertBack returns null.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataConverters
{
    public class ActualVsPlanDateTimeExtensionConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects exactly the cell data followed by a Stop. Any other shape returns null.
            if (values.Length != 2)
            {
                return null;
            }

            var stop = values[1] as Stop;
            if (stop == null)
            {
                return null;
            }

            if (!(values[0] is EditGridCellData))
            {
                return null;
            }

            // The field name comes from the cell's column and drives every later choice.
            var fieldName = ((GridColumnData)(EditGridCellData)(values[0])).Column.FieldName;

            var style = new Style(typeof (TextBlock));
            // Within window gives green, within tolerance gives black and outside gives red. Any
            // other state leaves the foreground unset.
            var timeWindowState = GetRenderingFieldState(fieldName, stop);
            switch (timeWindowState)
            {
                case TimeWindowState.WithinWindow:
                    style.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Green));
                    break;
                case TimeWindowState.WithinWindowOfTolerance:
                    style.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Black));
                    break;
                case TimeWindowState.OutsideWindow:
                    style.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Red));
                    break;
            }

            // Null when the matching display group is missing.
            var value = GetRenderingFieldValue(fieldName, stop);

            if (value == null)
            {
                return null;
            }

            // Attribute-derived values are italic. Actual, manual, project, simulated, inherited
            // and square-travel values are bold. Question is bold and underlined, and OverrideLast
            // is bold italic. Any other quality adds no setter.
            switch (value.DateTimeQuality)
            {
                case DataQuality.AttributeDerived:
                    style.Setters.Add(new Setter(TextBlock.FontStyleProperty, FontStyles.Italic));
                    break;
                case DataQuality.Actual:
                case DataQuality.Manual:
                case DataQuality.Project:
                case DataQuality.Simulated:
                case DataQuality.Inherited:
                case DataQuality.SquareTravel:
                    style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                    break;
                case DataQuality.Question:
                    style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                    style.Setters.Add(new Setter(TextBlock.TextDecorationsProperty, TextDecorations.Underline));
                    break;
                case DataQuality.OverrideLast:
                    style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                    style.Setters.Add(new Setter(TextBlock.FontStyleProperty, FontStyles.Italic));
                    break;
            }

            return CreateTextBlock(value, style);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }

        private TimeWindowState GetRenderingFieldState(string fieldName, Stop stop)
        {
            // Any field name without "Arrival" is treated as a departure field.
            return fieldName.Contains("Arrival")
                       ? stop.ArrivalState
                       : stop.DepartureState;
        }

        private DateTimeExtension GetRenderingFieldValue(string fieldName, Stop stop)
        {
            // Uses substring tests on the field name. "ArrivalRegionDateTime" gives
            // ArrivalTimeDisplayGroup.RegionDateTime, and "DepartureLocalTime" gives
            // DepartureTimeDisplayGroup.LocalTime. "Date" selects the date-and-time value, and
            // without it the time-only value is used.
            if (fieldName.Contains("Arrival"))
            {
                if (stop.ArrivalTimeDisplayGroup == null) return null;
                if (fieldName.Contains("Region"))
                {
                    if (fieldName.Contains("Date"))
                    {
                        return stop.ArrivalTimeDisplayGroup.RegionDateTime;
                    }
                    else
                    {
                        return stop.ArrivalTimeDisplayGroup.RegionTime;
                    }
                }
                else
                {
                    if (fieldName.Contains("Date"))
                    {
                        return stop.ArrivalTimeDisplayGroup.LocalDateTime;
                    }
                    else
                    {
                        return stop.ArrivalTimeDisplayGroup.LocalTime;
                    }
                }
            }

            if (stop.DepartureTimeDisplayGroup == null) return null;
            if (fieldName.Contains("Region"))
            {
                if (fieldName.Contains("Date"))
                {
                    return stop.DepartureTimeDisplayGroup.RegionDateTime;
                }
                else
                {
                    return stop.DepartureTimeDisplayGroup.RegionTime;
                }
            }
            else
            {
                if (fieldName.Contains("Date"))
                {
                    return stop.DepartureTimeDisplayGroup.LocalDateTime;
                }
                else
                {
                    return stop.DepartureTimeDisplayGroup.LocalTime;
                }
            }
        }

        private TextBlock CreateTextBlock(object value, Style style)
        {
            // The text is the value's ToString, right-aligned with 5-unit margins on both sides.
            var block = new TextBlock
                            {
                                VerticalAlignment = VerticalAlignment.Center,
                                HorizontalAlignment = HorizontalAlignment.Right,
                                Margin = new Thickness(5, 0, 5, 0),
                                Style = style,
                                Text = value.ToString()
                            };
            return block;
        }
    }
}
