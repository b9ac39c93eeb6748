/*
 * Sets up a hit-testable map layer that draws its items with one MarkerStyle across levels 1 to
 * 20.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class MarkerLayer : MapItemLayer
    {
        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="MarkerLayer"/> class.
        /// </summary>
        public MarkerLayer()
            : base(false)
        {
            AllowHitTesting = true;
            AddStyle(new MarkerStyle(), 1, 20);
            // Thickness runs left, top, right, bottom, so the hit area grows 8 sideways and 32
            // upward.
            HitTestMargin = new Thickness(8, 32, 8, 0);
        }
        #endregion
    }
}
