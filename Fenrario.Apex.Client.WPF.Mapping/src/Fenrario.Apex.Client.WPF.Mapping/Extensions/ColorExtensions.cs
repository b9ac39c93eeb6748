/*
 * Copies the alpha, red, green and blue channels between WPF Media colors and Map Suite GeoColor,
 * one method for each direction.
 */
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    /// <summary>
    /// Converts Media Color to Map Suite GeoColor. Neither supports implicit casts.
    /// </summary>
    public static class ColorExtensions
    {
        #region Functions

        public static GeoColor ToGeoColor(this System.Windows.Media.Color color)
        {
            // The GeoColor constructor and Color.FromArgb both take alpha first, so the channel
            // order matches in both methods.
            return new GeoColor(color.A, color.R, color.G, color.B);
        }

        public static System.Windows.Media.Color ToColor(this GeoColor geoColor)
        {
            return System.Windows.Media.Color.FromArgb(geoColor.AlphaComponent, geoColor.RedComponent, geoColor.GreenComponent, geoColor.BlueComponent);
        }

        #endregion Functions
    }
}
