/*
 * Chooses how serviceable stops and stop templates are drawn on a map, with one style for the
 * normal state and one for the selected state. The default style picks a background color from the
 * settings' ColorStopsBy mode and derives black or white text from that color's brightness. It
 * draws cancelled or pulled stops as circles and other stops as label boxes sized by delivery
 * quantity. The selected style keeps the same shapes and sizes in fixed black and white. Each
 * style caches what it builds on the map item, and while that cache is set the item's look is not
 * recomputed.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using CommonColor = Fenrario.Apex.Client.Common.Core.Models.Color;
using ThinkGeoColors = ThinkGeo.MapSuite.Core.GeoColors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    /// <summary>
    /// Pairs the two nested styles as the default and selected appearance, and hands both the same
    /// settings.
    /// </summary>
    public class ServiceableStopStyle : InteractiveItemStyle
    {
        public ServiceableStopStyle(MapRouteSettings settings)
        {
            DefaultStyle = new DefaultServiceableStopLabelStyle(settings);
            SelectedStyle = new SelectedServiceableStopLabelStyle(settings);
        }

        private class DefaultServiceableStopLabelStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public DefaultServiceableStopLabelStyle(MapRouteSettings settings) { _settings = settings; }

            /// <summary>
            /// Returns the cached style when one exists. Otherwise it computes the background color
            /// from the ColorStopsBy mode, picks contrasting text, builds a single style, stores it
            /// in DefaultCachedStyles and returns it.
            /// </summary>
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                if (mapItem.DefaultCachedStyles != null)
                {
                    // Find compares exact types, and both types it accepts are ones this method
                    // stores as the single cached entry.
                    return mapItem.DefaultCachedStyles.Find(s => s.GetType() == typeof(StaticLabelStyle) || s.GetType() == typeof(StaticSymbolStyle));
                }

                // Each as-cast yields null when the source is the other kind. A stop takes its
                // color from its route or its own data, while a template takes its route
                // template's color in most modes.
                ServiceableStop mapServiceableStop = mapItem.SourceObject as ServiceableStop;
                ServiceableStopTemplate mapServiceableStopTemplate = mapItem.SourceObject as ServiceableStopTemplate;
                CommonColor backgroundColor = null;
                // Modes are checked in this order. A mode not listed here falls to the final else,
                // which uses the route's Color rather than its DisplayColor.
                if (_settings.ColorStopsBy == ColorStopsBy.Route)
                {
                    if (mapServiceableStop != null)
                        backgroundColor = mapServiceableStop.Route.DisplayColor;
                    else
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.DayOfWeek)
                {
                    if (mapServiceableStop != null)
                    {
                        // A planned route colors by the weekday of its start in the origin time
                        // zone. Otherwise, a stop that is not cancelled uses its arrival weekday,
                        // a cancelled stop its cancellation weekday, and a cancelled stop without
                        // a cancelled time its planned arrival weekday.
                        if (mapServiceableStop.Route.Phase == RoutePhase.Planned)
                            backgroundColor = _settings.GetDayOfWeekColor(mapServiceableStop.Route.OriginTimeZoneStartTime.DayOfWeek);
                        else if (!mapServiceableStop.IsCancelled)
                            backgroundColor = _settings.GetDayOfWeekColor(mapServiceableStop.ArrivalTime.Value.DayOfWeek);
                        else if (mapServiceableStop.CancelledTime != null)
                            backgroundColor = _settings.GetDayOfWeekColor(mapServiceableStop.CancelledTime.Value.DayOfWeek);
                        else
                            backgroundColor = _settings.GetDayOfWeekColor(mapServiceableStop.PlannedArrivalTime.Value.DayOfWeek);
                    }
                    else
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.OrderUrgency)
                {
                    if (mapServiceableStop != null)
                    {
                        int regionUrgencyMax = SingleRegionContext.Current.Region.MaxUrgency;
                        int stopUrgency = mapServiceableStop.MaxUrgency;
                        // Urgency becomes a whole percentage of the region maximum through integer
                        // division and is then split into three bands. Example: with a region
                        // maximum of 8, urgency 2 gives 200 / 8 = 25 (green), urgency 5 gives 62
                        // (yellow, below 68), and urgency 6 gives 75 (dark red).
                        int stopPercent = (stopUrgency * 100) / regionUrgencyMax;
                        if (stopPercent < 34)
                        {
                            backgroundColor = CommonColor.ConvertColor(System.Drawing.Color.Green);
                        }
                        else if (stopPercent < 68)
                        {
                            backgroundColor = CommonColor.ConvertColor(System.Drawing.Color.Yellow);
                        }
                        else
                        {
                            backgroundColor = CommonColor.ConvertColor(System.Drawing.Color.DarkRed);
                        }
                    }
                    else
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.ServiceLocationCategory)
                {
                    // The category found by key supplies the color. Without one, a stop falls back
                    // to its route's Color and a template to its route template's color.
                    ServiceLocationCategory serviceableStopCategory = null;
                    if (mapServiceableStop != null)
                    {
                        serviceableStopCategory = EntityLookupTool.LookupEntityByKey<ServiceLocationCategory>(mapServiceableStop.ServiceLocationCategoryEntityKey);
                        backgroundColor = serviceableStopCategory != null ? serviceableStopCategory.Color : mapServiceableStop.Route.Color;
                    }
                    else
                    {
                        serviceableStopCategory = EntityLookupTool.LookupEntityByKey<ServiceLocationCategory>(mapServiceableStopTemplate?.ServiceLocationCategoryEntityKey);
                        backgroundColor = serviceableStopCategory == null ? mapServiceableStopTemplate?.RouteTemplate.Color : serviceableStopCategory.Color;
                    }
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.Territory)
                {
                    if (mapServiceableStop != null)
                    {
                        // Territory color applies only to planned routes that have a territory,
                        // and every other stop uses its route's display color.
                        if (mapServiceableStop.Route.Territory != null && mapServiceableStop.Route.Phase == RoutePhase.Planned)
                        {
                            backgroundColor = mapServiceableStop.Route.Territory.Color;
                        }
                        else
                        {
                            backgroundColor = mapServiceableStop.Route.DisplayColor;
                        }
                    }
                    else
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.Week)
                {
                    if (mapServiceableStop != null)
                    {
                        // The week color comes from the settings, indexed by the route's territory
                        // time unit index. It is used only for planned routes where that index is
                        // set.
                        if (mapServiceableStop.Route.TerritoryTimeUnitIndex != null && mapServiceableStop.Route.Phase == RoutePhase.Planned)
                        {
                            backgroundColor = _settings.GetWeekColor(mapServiceableStop.Route.TerritoryTimeUnitIndex.Value);
                        }
                        else
                        {
                            backgroundColor = mapServiceableStop.Route.DisplayColor;
                        }
                    }
                    else
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.ServicePatternSet)
                {
                    if (mapServiceableStop != null)
                    {
                        // A stop's own service pattern set color takes precedence over its route's
                        // display color.
                        if (mapServiceableStop.ServicePatternSetColor != null)
                        {
                            backgroundColor = mapServiceableStop.ServicePatternSetColor;
                        }
                        else
                        {
                            backgroundColor = mapServiceableStop.Route.DisplayColor;
                        }
                    }
                    else
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                }
                else if (_settings.ColorStopsBy == ColorStopsBy.Origin)
                {
                    if (mapServiceableStop != null)
                    {
                        // The origin depot's color is used when the route has an origin depot, and
                        // the route's display color otherwise.
                        if (mapServiceableStop.Route.OriginDepot != null)
                        {
                            backgroundColor = mapServiceableStop.Route.OriginDepot.Color;
                        }
                        else
                        {
                            backgroundColor = mapServiceableStop.Route.DisplayColor;
                        }
                    }
                    else
                    {
                        backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;
                    }
                }
                else if (mapServiceableStop != null)
                    backgroundColor = mapServiceableStop.Route.Color;
                else
                    backgroundColor = mapServiceableStopTemplate?.RouteTemplate.Color;

                System.Windows.Media.Color foregroundColor;
                // Text is black on backgrounds brighter than one half and white otherwise, so
                // labels stay readable. A brightness of exactly .5 gives white.
                if (backgroundColor.GetBrightness() > .5)
                {
                    foregroundColor = Colors.Black;
                }
                else
                {
                    foregroundColor = Colors.White;
                }

                // Cancelled or pulled stops get a size-18 outlined circle symbol instead of a
                // label box. They return here, before the quantity-based sizing below.
                if (mapServiceableStop != null && (mapServiceableStop.IsCancelled || mapServiceableStop.State == StopState.Pulled))
                {
                    mapItem.DefaultCachedStyles = new List<MapItemStyle>
                    {
                        new StaticSymbolStyle { Shape = MapPointShape.Circle, FillColor = new ThinkGeo.MapSuite.Core.GeoColor(backgroundColor.Alpha, backgroundColor.Red, backgroundColor.Green, backgroundColor.Blue), OutlineColor = ThinkGeoColors.Black, OutlineWidth = 1, Size = 18, LabelStyle = new StaticLabelStyle { TextColor = new ThinkGeo.MapSuite.Core.GeoColor(foregroundColor.A, foregroundColor.R, foregroundColor.G, foregroundColor.B), FontSize = 8 } }
                    };
                    return mapItem.DefaultCachedStyles.First();
                }

                // Default label box: font 8, 16 high, and a width between 16 and 96.
                float fontSize = 8f;
                Size minSize = new Size(16, 16);
                Size maxSize = new Size(96, 16);
                if (mapServiceableStop != null && mapServiceableStop.Route != null &&
                    mapServiceableStop.Route.Phase == RoutePhase.Planned && _settings.SizeMarkerByCycleQty)
                {
                    // The marker quantity is Size1 unless it is zero, then Size2, then Size3.
                    var size = mapServiceableStop.TotalDeliveryQuantities.Size1;
                    if(size == 0)
                    {
                        size = mapServiceableStop.TotalDeliveryQuantities.Size2;
                    }

                    if (size == 0)
                    {
                        size = mapServiceableStop.TotalDeliveryQuantities.Size3;
                    }
                    
                    // Quantities at or below the small threshold shrink the box to 12 high and at
                    // most 24 wide. Quantities above the medium threshold grow it to 20 high with
                    // font 10, and anything in between keeps the defaults. Example: thresholds 10
                    // and 50 with a quantity of 30 keep the 16-high default box.
                    if (size <= _settings.SmallDisplaySizeThreshold)
                    {
                        fontSize = 8;
                        minSize = new Size(12, 12);
                        maxSize = new Size(24, 12);
                    }
                    else if (size > _settings.MediumDisplaySizeThreshold)
                    {
                        fontSize = 10f;
                        minSize = new Size(20, 20);
                        maxSize = new Size(96, 20);
                    }
                }

                // The label is stored as the item's only cached default style, so later calls
                // return it without recomputing the color.
                mapItem.DefaultCachedStyles = new List<MapItemStyle>
                {
                    new StaticLabelStyle { TextColor = new ThinkGeo.MapSuite.Core.GeoColor(foregroundColor.A, foregroundColor.R, foregroundColor.G, foregroundColor.B), FontSize = fontSize, Padding = new Thickness(1), MinSize = minSize, MaxSize = maxSize, BackgroundStyle = new StaticAreaStyle { OutlineColor = ThinkGeoColors.Black, OutlineWidth = 1, FillColor = new ThinkGeo.MapSuite.Core.GeoColor(backgroundColor.Alpha, backgroundColor.Red, backgroundColor.Green, backgroundColor.Blue)}}
                };
                return mapItem.DefaultCachedStyles.First();
            }
        }

        private class SelectedServiceableStopLabelStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public SelectedServiceableStopLabelStyle(MapRouteSettings settings) { _settings = settings; }

            /// <summary>
            /// Mirrors the default style's caching and sizing but ignores the color mode. Selected
            /// stops draw white text on a black fill, and cancelled or pulled stops draw a black
            /// circle with white text.
            /// </summary>
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                if (mapItem.SelectedCachedStyles != null)
                {
                    return mapItem.SelectedCachedStyles.Find(s => s.GetType() == typeof(StaticLabelStyle) || s.GetType() == typeof(StaticSymbolStyle));
                }

                ServiceableStop mapServiceableStop = mapItem.SourceObject as ServiceableStop;
                
                if (mapServiceableStop != null && (mapServiceableStop.IsCancelled || mapServiceableStop.State == StopState.Pulled))
                {
                    mapItem.SelectedCachedStyles = new List<MapItemStyle>
                    {
                        new StaticSymbolStyle { Shape = MapPointShape.Circle, FillColor = ThinkGeoColors.Black, Size = 18, LabelStyle = new StaticLabelStyle{ TextColor = ThinkGeoColors.White, FontSize = 8 } }
                    };
                    return mapItem.SelectedCachedStyles.First();
                }

                float fontSize = 8f;
                Size minSize = new Size(16, 16);
                Size maxSize = new Size(96, 16);
                // This sizing logic matches the default style's, so a stop keeps its marker size
                // when selected. Both copies must change together to keep that true.
                if (mapServiceableStop != null && mapServiceableStop.Route != null &&
                    mapServiceableStop.Route.Phase == RoutePhase.Planned && _settings.SizeMarkerByCycleQty)
                {
                    var size = mapServiceableStop.TotalDeliveryQuantities.Size1;
                    if (size == 0)
                    {
                        size = mapServiceableStop.TotalDeliveryQuantities.Size2;
                    }

                    if (size == 0)
                    {
                        size = mapServiceableStop.TotalDeliveryQuantities.Size3;
                    }

                    if (size <= _settings.SmallDisplaySizeThreshold)
                    {
                        fontSize = 8;
                        minSize = new Size(12, 12);
                        maxSize = new Size(24, 12);
                    }
                    else if (size > _settings.MediumDisplaySizeThreshold)
                    {
                        fontSize = 10f;
                        minSize = new Size(20, 20);
                        maxSize = new Size(96, 20);
                    }
                }

                // Stored in SelectedCachedStyles, apart from the default cache, so building the
                // selected style leaves the cached default style as it was.
                mapItem.SelectedCachedStyles = new List<MapItemStyle>
                {
                     new StaticLabelStyle { TextColor = ThinkGeoColors.White, FontSize = fontSize, Padding = new Thickness(1), MinSize = minSize, MaxSize = maxSize, BackgroundStyle = new StaticAreaStyle { FillColor = ThinkGeoColors.Black }}
                };
                return mapItem.SelectedCachedStyles.First();
            }
        }
    }
}
