/*
 * Styles depots with the depot image recoloured for each item. The constructor converts the image
 * to a bitmap source once and shares it between the default and selected nested styles. Each call
 * swaps red in that image for a chosen colour and wraps the result in a new image style. Nothing
 * is cached between calls.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using System.Windows.Media.Imaging;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class TerritoryDepotStyle : InteractiveItemStyle
    {
        /// <summary>
        /// isGeocodeLayer affects only the default style; the selected style always uses the
        /// depot's own colour.
        /// </summary>
        public TerritoryDepotStyle(bool isGeocodeLayer = false)
        {
            var depotBitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.DepotImage);

            DefaultStyle = new DefaultTerritoryDepotStyle(depotBitmapSource, isGeocodeLayer);
            SelectedStyle = new SelectedTerritoryDepotStyle(depotBitmapSource);
        }

        class DefaultTerritoryDepotStyle : DynamicItemStyle
        {
            private bool _isGeocodeLayer;
            private readonly BitmapSource _depotBitmapSource;

            public DefaultTerritoryDepotStyle(BitmapSource depotBitmapSource, bool isGeocodeLayer = false)
            {
                _isGeocodeLayer = isGeocodeLayer;
                _depotBitmapSource = depotBitmapSource;
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Outside geocode layers, depots draw in gray at alpha 120. On geocode layers the
                // depot's colour replaces the gray entirely, including its alpha.
                Color color = Colors.Gray;
                color.A = 120;

                if (_isGeocodeLayer)
                {
                    color = (mapItem.SourceObject as Depot).Color.ToMediaColor();
                }

                var replaceResult = ImageTool.ReplaceBitmapColor(_depotBitmapSource, Colors.Red, color);

                var imageStyle = new StaticImageStyle { BitmapSource = replaceResult };

                return imageStyle;
            }
        }

        class SelectedTerritoryDepotStyle : DynamicItemStyle
        {
            private readonly BitmapSource _depotBitmapSource;

            public SelectedTerritoryDepotStyle(BitmapSource depotBitmapSource)
            {
                _depotBitmapSource = depotBitmapSource;
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Unlike the default style, selection shows the depot's own colour on every layer,
                // and the source is expected to be a Depot.
                Depot depot = mapItem.SourceObject as Depot;
                Color color = depot.Color.ToMediaColor();

                var replaceResult = ImageTool.ReplaceBitmapColor(_depotBitmapSource, Colors.Red, color);

                var imageStyle = new StaticImageStyle { BitmapSource = replaceResult };

                return imageStyle;
            }
        }
    }
}
