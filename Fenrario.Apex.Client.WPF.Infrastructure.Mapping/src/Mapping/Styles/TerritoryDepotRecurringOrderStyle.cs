/*
 * Styles recurring orders on the strategic-planning map as hollow circle markers. The constructor
 * reads the strategic-planning route settings through the service locator and hands them to a
 * default nested style and a selected nested style. Size and OutlineWidth store their value and
 * push it into each nested style that has the expected type. Each nested style builds its marker
 * once per map item and caches it on that item, and later calls reuse the cached marker.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Microsoft.Practices.ServiceLocation;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class TerritoryDepotRecurringOrderStyle : InteractiveItemStyle
    {
        float _size;
        float _outlineWidth;
        /// <summary>
        /// Both nested styles use this as the marker diameter. Because it is static, a change
        /// applies to every instance, but only for markers that are not yet cached.
        /// </summary>
        protected static float _markerSize = 8;

        public TerritoryDepotRecurringOrderStyle()
        {
            // A CorePersistableSettings instance must be registered with the service locator
            // before this constructor runs.
            MapRouteSettings settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>()
                .GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            DefaultStyle = new DefaultRecurringOrderLabelStyle(settings);

            SelectedStyle = new SelectedRecurringOrderLabelStyle(settings);
        }

        public float Size
        {
            get { return _size; }
            // The nested styles are matched by type, so if DefaultStyle or SelectedStyle has been
            // replaced with another style, the value is only stored here.
            set
            {
                _size = value;
                DefaultRecurringOrderLabelStyle defaultStyle = DefaultStyle as DefaultRecurringOrderLabelStyle;
                if (defaultStyle!= null)
                {
                    defaultStyle.Size = value;
                }

                SelectedRecurringOrderLabelStyle selectedStyle = SelectedStyle as SelectedRecurringOrderLabelStyle;
                if (selectedStyle != null)
                {
                    selectedStyle.Size = value;
                }
            }
        }

        public float OutlineWidth
        {
            get { return _outlineWidth; }
            set
            {
                // Markers already cached on map items keep the width they were built with; only
                // items styled after this point use the new value.
                _outlineWidth = value;
                DefaultRecurringOrderLabelStyle defaultStyle = DefaultStyle as DefaultRecurringOrderLabelStyle;
                if (defaultStyle != null)
                {
                    defaultStyle.OutlineWidth = value;
                }

                SelectedRecurringOrderLabelStyle selectedStyle = SelectedStyle as SelectedRecurringOrderLabelStyle;
                if (selectedStyle != null)
                {
                    selectedStyle.OutlineWidth = value;
                }
            }
        }

        class DefaultRecurringOrderLabelStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public DefaultRecurringOrderLabelStyle(MapRouteSettings settings)
            {
                _settings = settings;
            }

            public float Size { get; set; }
            public float OutlineWidth { get; set; }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // A cached list skips the build, and its first entry is the marker stored below.
                if (mapItem.DefaultCachedStyles != null) return mapItem.DefaultCachedStyles.First();

                // Uses the order's depot colour override. It falls back to red when the source is
                // not a SimpleRecurringOrder or when it has no override.
                Color color = Common.Core.Models.Color.ConvertColor((mapItem.SourceObject as SimpleRecurringOrder)?.DepotColorOverride ?? System.Drawing.Color.Red);
                // A transparent fill with an outline at alpha 180 gives a ring in the depot
                // colour.
                var markerStyle = new StaticSymbolStyle
                {
                    Shape = MapPointShape.Circle,
                    FillColor = GeoColors.Transparent,
                    OutlineColor = new GeoColor(180, color.Red, color.Green, color.Blue),
                    Size = _markerSize,
                    OutlineWidth = OutlineWidth,
                };

                mapItem.DefaultCachedStyles = new List<MapItemStyle> { markerStyle };
                return markerStyle;
            }
        }

        class SelectedRecurringOrderLabelStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public SelectedRecurringOrderLabelStyle(MapRouteSettings settings)
            {
                _settings = settings;
            }

            public float Size { get; set; }
            public float OutlineWidth { get; set; }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Selected markers are cached apart from default ones, so selecting an item leaves
                // its default marker untouched.
                if (mapItem.SelectedCachedStyles != null) return mapItem.SelectedCachedStyles.First();

                // The selected ring is always black, whatever the depot colour is.
                Color selectColor = Common.Core.Models.Color.ConvertColor(System.Drawing.Color.Black);
                var markerStyle = new StaticSymbolStyle
                {
                    Shape = MapPointShape.Circle,
                    FillColor = GeoColors.Transparent,
                    OutlineColor = new GeoColor(selectColor.Alpha, selectColor.Red, selectColor.Green, selectColor.Blue),
                    Size = _markerSize,
                    OutlineWidth = OutlineWidth,
                };

                mapItem.SelectedCachedStyles = new List<MapItemStyle> { markerStyle };
                return markerStyle;
            }
        }
    }
}
