using System.Linq;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Reads a brush by its colour.
    /// </summary>
    public static class BrushExtensions
    {
        /// <summary>
        /// The brush as a solid colour brush: itself if it is one, else a brush of its first gradient colour (transparent when it has none).
        /// </summary>
        public static SolidColorBrush ToSolidColorBrush(this Brush brush)
        {
            var solidColorBrush = brush as SolidColorBrush;
            if (solidColorBrush != null)
            {
                return solidColorBrush;
            }

            var gradientBrush = brush as GradientBrush;
            // A null brush, a non-gradient brush, or a gradient with no stops all give a
            // transparent brush. "First" means first in the stop collection, not the lowest
            // offset.
            var color = gradientBrush != null && gradientBrush.GradientStops.Count > 0 ? gradientBrush.GradientStops.First().Color : Colors.Transparent;
            return new SolidColorBrush(color);
        }
    }
}
