/*
 * Gives search result rows alternating translucent backgrounds through a WPF one-way binding
 * converter. A SearchResult whose IsEven is true gets pale turquoise, and anything else, including
 * null or another type, gets white.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.DataConverters
{
    public class ServicePatternAnalyzerResultBackgroundConverter : IValueConverter
    {
        /// <summary>
        /// An alpha of 75 out of 255 keeps the tint light over whatever lies beneath it; only the
        /// RGB channels are copied from the named brush.
        /// </summary>
        private readonly Color _evenColor = new Color() { A = 75, R = Brushes.PaleTurquoise.Color.R, G = Brushes.PaleTurquoise.Color.G, B = Brushes.PaleTurquoise.Color.B };
        private readonly Color _oddColor = new Color() { A = 75, R = Brushes.White.Color.R, G = Brushes.White.Color.G, B = Brushes.White.Color.B };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is SearchResult && (value as SearchResult).IsEven)
            {
                // A new brush is created on every call rather than shared between rows.
                return new SolidColorBrush(_evenColor);
            }

            return new SolidColorBrush(_oddColor);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
