/*
 * Styles route and route-template lines on the map. InitializeFromSettings must be called before
 * use: it creates the default and selected styles from the same route settings, and only the
 * default style takes an opacity override. The default style picks a line color by the settings'
 * color mode and sets its alpha. It then draws either a plain line or a wider alert-colored border
 * around the route color. The selected style draws black. Both build once per map item and cache
 * the result on it, default and selected in separate lists.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using ThinkGeo.MapSuite.Core;
using System.Windows.Media;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class RoutePathStyle : InteractiveItemStyle
    {
        /// <summary>
        /// Calling this again replaces both styles, but items that already hold cached styles keep
        /// them.
        /// </summary>
        public void InitializeFromSettings(MapRouteSettings settings, double overrideOpacity = 1.0)
        {
            DefaultStyle = new DefaultRoutePathStyle(settings, overrideOpacity);
            SelectedStyle = new SelectedRoutePathStyle(settings);
        }

        private class DefaultRoutePathStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;
            double _overrideOpacity = 1.0;

            public DefaultRoutePathStyle(MapRouteSettings settings, double overrideOpacity = 1.0): base()
            {
                _overrideOpacity = overrideOpacity;
                _settings = settings;
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                if (mapItem.DefaultCachedStyles != null)
                    return mapItem.DefaultCachedStyles.First();

                var model = mapItem.SourceObject as Route;
                // A RouteTemplate source leaves model null, so template items use their own color
                // and skip the alert border below.
                var templateModel = mapItem.SourceObject as RouteTemplate;
                var innerColor = System.Windows.Media.Color.FromArgb(0, 0, 0, 0);

                // Templates use their own color and ignore the color mode. Routes follow
                // ColorRoutesBy and fall back to the model's plain Color for any mode not listed.
                if(templateModel != null)
                {
                    innerColor = templateModel.Color;
                }
                else if (_settings.ColorRoutesBy == ColorRoutesBy.RouteColor)
                {
                    innerColor = model.DisplayColor.ToMediaColor();
                }
                else if (_settings.ColorRoutesBy == ColorRoutesBy.DayOfWeek)
                {
                    innerColor = _settings.GetDayOfWeekColor(model.OriginTimeZoneStartTime.DayOfWeek).ToMediaColor();
                }
                else if (_settings.ColorRoutesBy == ColorRoutesBy.Territory)
                {
                    // Territory and week coloring apply only while the route is in the territory
                    // phase and the needed value exists; otherwise the route's display color is
                    // used.
                    if (model.Territory != null && model.Phase == RoutePhase.Territory)
                        innerColor = model.Territory.Color.ToMediaColor();
                    else
                        innerColor = model.DisplayColor.ToMediaColor();
                }
                else if (_settings.ColorRoutesBy == ColorRoutesBy.Week)
                {
                    if (model.TerritoryTimeUnitIndex.HasValue && model.Phase==RoutePhase.Territory)
                        innerColor = _settings.GetWeekColor(model.TerritoryTimeUnitIndex.Value).ToMediaColor();
                    else
                        innerColor = model.DisplayColor.ToMediaColor();
                }
                else
                {
                    innerColor = model.Color.ToMediaColor();

                }

                // The override wins only when it is both below fully opaque and below the
                // configured alpha, and either way it replaces any alpha the chosen color had,
                // including a template's own. Example: override 0.5 gives (int)127.5 = 127, so
                // with RouteColorAlpha 200, A becomes 127. Override 1.0 gives 255, so A is
                // RouteColorAlpha.
                int apectOpacity255 = (int)(255.0 * _overrideOpacity);
                if (apectOpacity255 < 255 && apectOpacity255 < _settings.RouteColorAlpha)
                    innerColor.A = (byte)apectOpacity255;
                else
                    innerColor.A = (byte)_settings.RouteColorAlpha;

                var lineStyle = MapLineType.Solid;
                // Any line style other than Solid is drawn dashed.
                if (_settings.LineStyle == RouteLineStyle.Solid)
                    lineStyle = MapLineType.Solid;
                else
                    lineStyle = MapLineType.Dashed;

                if (model != null)
                {
                    // With an alert flag, the line is drawn twice as wide in the alert color, with
                    // the route color as a normal-width centre stripe, leaving a border on each
                    // side. The border uses the configured alpha, not the override.
                    var alert = model.Alerts.GetFirstAlertFlagDisplay();

                    if (alert != null)
                    {
                        var borderColor = alert.Value.Color.ToMediaColor();
                        borderColor.A = (byte)_settings.RouteColorAlpha;

                        mapItem.DefaultCachedStyles = new List<MapItemStyle>
                        {
                            new StaticLineStyle
                            {
                                Color = new GeoColor(borderColor.A, borderColor.R, borderColor.G, borderColor.B),
                                Width = _settings.LineWidth * 2,
                                InnerColor = new GeoColor(innerColor.A, innerColor.R, innerColor.G, innerColor.B),
                                InnerWidth = _settings.LineWidth,
                                LineType = lineStyle
                            }
                        };
                        return mapItem.DefaultCachedStyles.First();
                    }
                }

                // Plain line in the route color, used for templates and for routes with no alert.
                mapItem.DefaultCachedStyles = new List<MapItemStyle>
                {
                    new StaticLineStyle
                    {
                        Color = new GeoColor(innerColor.A, innerColor.R, innerColor.G, innerColor.B),
                        Width = _settings.LineWidth,
                        LineType = lineStyle
                    }
                };

                // Only template lines get a MaxScaleForRendering limit, the same one the selected
                // style sets.
                if(templateModel != null)
                    (mapItem.DefaultCachedStyles.First() as StaticLineStyle).MaxScaleForRendering = 9200000;

                return mapItem.DefaultCachedStyles.First();
            }
        }

        private class SelectedRoutePathStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public SelectedRoutePathStyle(MapRouteSettings settings) : base()
            {
                _settings = settings;
            }

            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // Selected routes are black at the normal width whatever their color mode, alpha
                // or alerts. Only the line type and, for templates, the scale limit carry over
                // from the default look.
                if (mapItem.SelectedCachedStyles != null)
                    return mapItem.SelectedCachedStyles.First();

                var templateModel = mapItem.SourceObject as RouteTemplate;

                var lineStyle = MapLineType.Solid;
                if (_settings.LineStyle == RouteLineStyle.Solid)
                    lineStyle = MapLineType.Solid;
                else
                    lineStyle = MapLineType.Dashed;

                mapItem.SelectedCachedStyles = new List<MapItemStyle>
                {
                    new StaticLineStyle
                    {
                        Color = GeoColors.Black,
                        Width = _settings.LineWidth,
                        LineType = lineStyle
                    }
                };

                if(templateModel != null)
                    (mapItem.SelectedCachedStyles.First() as StaticLineStyle).MaxScaleForRendering = 9200000;

                return mapItem.SelectedCachedStyles.First();
            }
        }
    }
}
