/*
 * Fills territory areas with their own color at low opacity, or with opaque white in overview
 * mode. The overview flag given to the outer constructor goes to both nested styles. The default
 * look is rebuilt on every call; the selected look is built once per item and stored in
 * SelectedCachedStyles.
 */
using System.Windows.Media;
using System.Linq;

using ThinkGeo.MapSuite.Core;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class TerritoryBackgroundStyle : InteractiveItemStyle
    {
        private class DefaultTerritoryBackgroundStyle : DynamicItemStyle
        {
            private readonly bool _overview;

            public DefaultTerritoryBackgroundStyle(bool overview = false)
            {
                _overview = overview;
            }

            protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
            {
                var territory = mapItem.SourceObject as Territory;
                // If the source is not a Territory, the fill keeps default(Color) instead of a
                // territory color.
                var color = new System.Windows.Media.Color();
                if (territory != null)
                {
                    color = territory.Color.ToMediaColor();
                }
                // The default fill opacity is 0.2 and the selected one 0.3. Overview replaces both
                // the color and the opacity, giving white at 1.
                var opacity = 0.2f;

                if (_overview)
                {
                    color = Colors.White;
                    opacity = 1f;
                }

                return new StaticAreaStyle
                {
                    FillColor = new GeoColor(color.A, color.R, color.G, color.B),
                    FillOpacity = opacity
                };
            }
        }

        private class SelectedTerritoryBackgroundStyle : DynamicItemStyle
        {
            private readonly bool _overview;

            public SelectedTerritoryBackgroundStyle(bool overview = false)
            {
                _overview = overview;
            }

            protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
            {
                // Unlike the default look, the selected one is cached, so a later change to a
                // territory's color does not reach an item's selected fill once it is built.
                if (mapItem.SelectedCachedStyles != null)
                    return mapItem.SelectedCachedStyles.First();

                // Requires SourceObject to be a Territory, since its Color is read directly.
                var territory = (mapItem.SourceObject as Territory).Color.ToMediaColor();
                var opacity = 0.3f;
                if (_overview)
                {
                    territory = Colors.White;
                    opacity = 1f;
                }

                mapItem.SelectedCachedStyles = new System.Collections.Generic.List<WPF.Mapping.Styles.MapItemStyle>()
                {
                    new StaticAreaStyle
                    {
                        FillColor = new GeoColor(territory.A, territory.R, territory.G, territory.B),
                        FillOpacity = opacity
                    }
                };
                return mapItem.SelectedCachedStyles.First();
            }
        }

        public TerritoryBackgroundStyle(bool overview = false)
        {
            DefaultStyle = new DefaultTerritoryBackgroundStyle(overview);
            SelectedStyle = new SelectedTerritoryBackgroundStyle(overview);
        }
    }
}
