/*
 * Turns a row's DataQuality value into a new TextBlock style so that grid cells show each quality
 * state through font weight, italics or underline. Convert builds a fresh Style on every call and
 * adds setters only for the states it names. ConvertBack throws, so a two-way binding would fail
 * when the cell value is written back.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Models;

    #endregion

    /// <summary>
    /// Used to Style cells based on DataQuality property of the row on UI grids.
    /// </summary>
    public class DataQualityToTextBlockStyleConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast expects a boxed DataQuality, and a null value throws here instead
            // of falling back to a plain style.
            var dataQuality = (DataQuality)value;
            var style = new Style(typeof(TextBlock));
            // A state not named in any case gets a style with no setters, so the cell keeps its
            // default text look. For example, Custom1 gives italic only, ManualInvalid gives bold
            // italic, and OverrideModified gives bold underlined.
            switch (dataQuality)
            {
                case DataQuality.Custom1:
                    {
                        style.Setters.Add(new Setter(TextBlock.FontStyleProperty, FontStyles.Italic));
                        break;
                    }
                case DataQuality.Valid:
                case DataQuality.Manual:
                case DataQuality.Override:
                case DataQuality.OverrideManual:
                case DataQuality.Revert:
                case DataQuality.Custom2:
                case DataQuality.Custom3:
                    {
                        style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                        break;
                    }
                case DataQuality.OverrideModified:
                    {
                        style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                        style.Setters.Add(new Setter(TextBlock.TextDecorationsProperty, TextDecorations.Underline));
                        break;
                    }
                case DataQuality.ManualInvalid:
                    {
                        style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
                        style.Setters.Add(new Setter(TextBlock.FontStyleProperty, FontStyles.Italic));
                        break;
                    }
            }

            return style;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
