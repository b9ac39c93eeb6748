/*
 * Picks a background brush for search result items in WPF bindings: results flagged as even get a
 * translucent pale turquoise, and anything else gets a translucent white. The two colours are
 * built once per converter instance, and each conversion wraps one of them in a new brush. The
 * conversion works in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Color = System.Windows.Media.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Search.DataConverters
{
    public class SearchResultBackgroundConverter : IValueConverter
    {
        #region Fields

        /// <summary>
        /// Alpha 75 out of 255 is about 29% opacity, so the row tint blends with whatever lies
        /// beneath it; the RGB channels are copied from the PaleTurquoise brush.
        /// </summary>
        private readonly Color _evenColor = new Color
                                            {
                                                A = 75,
                                                R = Brushes.PaleTurquoise.Color.R,
                                                G = Brushes.PaleTurquoise.Color.G,
                                                B = Brushes.PaleTurquoise.Color.B
                                            };

        /// <summary>
        /// Uses the same alpha as the even colour with white's channels, so alternating rows differ
        /// only in hue, not in transparency.
        /// </summary>
        private readonly Color _oddColor = new Color
                                           {
                                               A = 75,
                                               R = Brushes.White.Color.R,
                                               G = Brushes.White.Color.G,
                                               B = Brushes.White.Color.B
                                           };

        #endregion

        #region IValueConverter Members

        public Object Convert(Object value,
                              Type targetType,
                              Object parameter,
                              CultureInfo culture)
        {
            // A null value, a non-SearchResult value, or a SearchResult whose IsEven is false all
            // fall through to the odd brush.
            return value != null && value is SearchResult && (value as SearchResult).IsEven
                       ? new SolidColorBrush(_evenColor)
                       : new SolidColorBrush(_oddColor);
        }

        public Object ConvertBack(Object value,
                                  Type targetType,
                                  Object parameter,
                                  CultureInfo culture)
        {
            // Bindings that try to push a brush back to the source, such as TwoWay bindings, will
            // throw here.
            throw new NotSupportedException();
        }

        #endregion
    }
}
