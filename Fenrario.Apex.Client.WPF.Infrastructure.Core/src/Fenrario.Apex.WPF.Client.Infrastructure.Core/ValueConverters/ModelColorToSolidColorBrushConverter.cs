/*
 * Turns the model layer's Color into a new WPF SolidColorBrush on each call, for one-way binding.
 * Null or non-Color input gives a transparent brush, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Color = Fenrario.Apex.Client.Common.Core.Models.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class ModelColorToSolidColorBrushConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var brush = new SolidColorBrush();
            if (value != null && value is Color)
            {
                var modelColor = (Color) value;
                // An Alpha of 0 is read as fully opaque: a model color with Alpha 0 and RGB
                // 255,0,0 paints solid red rather than nothing.
                var localColor = System.Windows.Media.Color.FromArgb(modelColor.Alpha == 0 ? (byte) 255 : modelColor.Alpha,
                    modelColor.Red,
                    modelColor.Green,
                    modelColor.Blue);
                brush.Color = localColor;
            }
            else
                brush.Color = Colors.Transparent;
            return brush;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
