using Fenrario.Apex.Client.WPF.Mapping.Enums;
using ThinkGeo.MapSuite.Core;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    /// <summary>
    /// Utiltity classes for the <see cref="MapFontStyle"/> enumeration.
    /// </summary>
    internal static class FontExtensions
    {
        /// <summary>
        /// Convert a <see cref="MapFontStyle"/> to a <see cref="DrawingFontStyles"/> value.
        /// </summary>
        /// <param name="fontStyle">The <see cref="MapFontStyle"/></param>
        /// <value>A corresponding <see cref="DrawingFontStyles"/> value.</value>
        ///
        internal static DrawingFontStyles ToGeoFontStyle(this MapFontStyle fontStyle)
        {
            // Starting from None means an input with no recognised flag maps to None.
            var isFontStyle = DrawingFontStyles.None;

            // Each flag is tested separately, so combinations carry over. For example,
            // Regular|Bold becomes Normal|Bold and Bold|Italic stays Bold|Italic.
            if ((fontStyle & MapFontStyle.Regular) != 0)                
                isFontStyle |= DrawingFontStyles.Normal;

            if ((fontStyle & MapFontStyle.Bold) != 0)                
                isFontStyle |= DrawingFontStyles.Bold;

            if ((fontStyle & MapFontStyle.Italic) != 0)                
                isFontStyle |= DrawingFontStyles.Italic;

            if ((fontStyle & MapFontStyle.Underline) != 0)                
                isFontStyle |= DrawingFontStyles.Underline;

            // Strikethrough maps to ThinkGeo's Strikeout.
            if ((fontStyle & MapFontStyle.Strikethrough) != 0)                
                isFontStyle |= DrawingFontStyles.Strikeout;

            return isFontStyle;
        }
    }
}
