/*
 * Outlines territories. The default look is a 2-pixel line in the territory's own color, cached on
 * the item after the first call. The selected look is a 4-pixel line, black or, in overview mode,
 * white, built fresh on each call. Only the selected style receives the overview flag, so overview
 * mode does not change the default boundary.
 */
using System.Linq;

using ThinkGeo.MapSuite.Core;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class TerritoryBoundryStyle : InteractiveItemStyle
    {
        private class DefaultTerritoryBoundryStyle : DynamicItemStyle
        {
            protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
            {
                // Cached, so items already styled keep their old boundary color after a
                // territory's color changes.
                if (mapItem.DefaultCachedStyles != null)
                    return mapItem.DefaultCachedStyles.First();

                // Requires SourceObject to be a Territory, since its Color is read directly.
                var territoryColor = (mapItem.SourceObject as Territory).Color.ToMediaColor();

                mapItem.DefaultCachedStyles = new System.Collections.Generic.List<WPF.Mapping.Styles.MapItemStyle>()
                {
                    new StaticLineStyle
                    {
                        Color = new GeoColor(territoryColor.A, territoryColor.R, territoryColor.G, territoryColor.B),
                        Width = 2
                    }
                };
                return mapItem.DefaultCachedStyles.First();
            }
        }

        private class SelectedTerritoryBoundryStyle : DynamicItemStyle
        {
            private readonly bool _overview;

            public SelectedTerritoryBoundryStyle(bool overview = false)
            {
                _overview = overview;
            }

            protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
            {
                if (_overview)
                {
                    return new StaticLineStyle
                    {
                        Color = GeoColors.White,
                        Width = 4
                    };
                }

                return new StaticLineStyle
                {
                    Color = GeoColors.Black,
                    Width = 4
                };
            }
        }

        public TerritoryBoundryStyle(bool overview = false)
        {
            DefaultStyle = new DefaultTerritoryBoundryStyle();
            SelectedStyle = new SelectedTerritoryBoundryStyle(overview);
        }
    }
}
