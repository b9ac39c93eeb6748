/*
 * Draws recurring orders on a map as interactive items, with a default look colored by the
 * map-route settings and a black selected look. Both nested styles share one MapRouteSettings
 * object, read from the service locator for the strategic-planning setting set when the outer
 * style is built. Each nested style builds its look once per map item, stores it on the item
 * (DefaultCachedStyles or SelectedCachedStyles), and returns the stored first entry on later
 * calls. The marker's size tier comes from the order's first nonzero delivery quantity. The
 * settings decide whether the order is a filled text label or an ellipse symbol, and Size and
 * OutlineWidth set on the outer style are pushed down into both nested styles.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using ThinkGeo.MapSuite.Core;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class AssignedRecurringOrderStyle : InteractiveItemStyle
    {
        /// <summary>
        /// Marker diameters for the small, medium and large tiers, read by both nested styles when
        /// they build an ellipse. Medium applies when sizing by quantity is off or when the
        /// quantity lies between the two thresholds.
        /// </summary>
        protected static float SmallMarkerSize = 10f;
        protected static float MediumMarkerSize = 16f;
        protected static float LargeMarkerSize = 26f;
        /// <summary>
        /// Builds the unselected look. The fill color is chosen by ColorRecurringOrdersBy, the text
        /// color by the fill's brightness, and the marker size by cycle quantity.
        /// </summary>
        private class DefaultRecurringOrderLabelStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public DefaultRecurringOrderLabelStyle(MapRouteSettings settings)
            {
                _settings = settings;
            }

            public Single Size { get; set; }

            public Single OutlineWidth { get; set; }

            protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
            {
                // Once an item has cached styles they are returned as they are. Later changes to
                // settings, OutlineWidth or the order's data do not reach that item while its
                // cache is set.
                if (mapItem.DefaultCachedStyles != null)
                    return mapItem.DefaultCachedStyles.First();

                var recurringOrder = mapItem.SourceObject as RecurringOrder;
                
                // White is the fallback fill. It stays when Territories is null, because every
                // coloring mode (including service time, service window and pattern set) is
                // checked only inside that block. It also stays when the chosen mode's value is
                // missing: no first territory, no origin depot, or no pattern set.
                var territoryColor = Common.Core.Models.Color.ConvertColor(System.Drawing.Color.White);

                if (recurringOrder.Territories != null)
                {
                    var territory = recurringOrder.Territories.FirstOrDefault();

                    // Only the first territory counts, so an order in several territories takes
                    // the first one's color or origin depot.
                    if (territory != null && _settings.ColorRecurringOrdersBy == ColorRecurringOrdersBy.Territory)
                        territoryColor = territory.Color;
                    else if (territory != null && territory.OriginDepot != null && _settings.ColorRecurringOrdersBy == ColorRecurringOrdersBy.OriginDepot)
                        territoryColor = territory.OriginDepot.Color;
                    else if (_settings.ColorRecurringOrdersBy == ColorRecurringOrdersBy.ServiceTimeType)
                        territoryColor = recurringOrder.ServiceTimeType.Color;
                    else if (_settings.ColorRecurringOrdersBy == ColorRecurringOrdersBy.ServiceWindowType)
                        territoryColor = recurringOrder.TimeWindowType.Color;
                    else if (_settings.ColorRecurringOrdersBy == ColorRecurringOrdersBy.ServicePatternSet && recurringOrder.ServicePatternSet != null)
                        territoryColor = recurringOrder.ServicePatternSet.Color;
                }

                System.Windows.Media.Color textColor;

                // Picks readable text: fills with brightness above 0.5 get black text and darker
                // ones white. For example, the white fallback gives black text.
                if (territoryColor.GetBrightness() > 0.5)
                    textColor = Colors.Black;
                else
                    textColor = Colors.White;

               // Medium-tier defaults, used unchanged when SizeMarkerByCycleQty is off: font 8,
               // marker 16, and a label between 16x16 and 96x16.
               var fontSize = 8;
                var symbolSize = MediumMarkerSize;
                var small = new Size(16, 16);
                var large = new Size(96, 16);

               if (_settings.SizeMarkerByCycleQty)
               {
                    // Uses the first nonzero of the three delivery quantities. For example,
                    // quantities 0, 5, 9 give 5, and all zero gives 0.
                    var cycleQty = (double)recurringOrder.DeliveryQuantitiesSize1;
                    
                    if (cycleQty == 0D)
                        cycleQty = (double) recurringOrder.DeliveryQuantitiesSize2;
                    
                    if (cycleQty == 0D)
                        cycleQty = (double) recurringOrder.DeliveryQuantitiesSize3;

                    // The small test runs first and is inclusive, while the large test is
                    // exclusive. With thresholds 3 and 10, quantity 3 is small, 10 stays medium
                    // and 11 is large. If the thresholds overlap, the small tier wins.
                    if (cycleQty <= _settings.SmallDisplaySizeThreshold)
                    {
                        fontSize = 8;
                        symbolSize = SmallMarkerSize;
                        small = new Size(12, 12);
                        large = new Size(24, 12);
                    }
                    else if (cycleQty > _settings.MediumDisplaySizeThreshold)
                    {
                        fontSize = 10;
                        symbolSize = LargeMarkerSize;
                        small = new Size(20, 20);
                        large = new Size(96, 20);
                    }
                }

                // The list is created fresh and gets exactly one style, so First() below returns
                // the one just added.
                mapItem.DefaultCachedStyles = new System.Collections.Generic.List<WPF.Mapping.Styles.MapItemStyle>();
                // With territory ids shown, the order becomes a text label with a fill in the
                // chosen color, a black 1-pixel outline, and a size between small and large.
                // Otherwise it is an ellipse of symbolSize filled in that color, with the outer
                // style's OutlineWidth.
                if (_settings.ShowRecurringOrdersWithTerritoryId)
                {
                    mapItem.DefaultCachedStyles.Add(new StaticLabelStyle()
                    {
                        TextColor = new GeoColor(textColor.A, textColor.R, textColor.G, textColor.B),
                        FontSize = fontSize,
                        Padding = new Thickness(1),
                        MinSize = small,
                        MaxSize = large,
                        BackgroundStyle = new StaticAreaStyle
                        {
                            OutlineColor = GeoColors.Black,
                            OutlineWidth = 1,

                            FillColor = new GeoColor(territoryColor.Alpha, territoryColor.Red, territoryColor.Green, territoryColor.Blue)
                        }
                    });
                }
                else
                {
                    mapItem.DefaultCachedStyles.Add(new StaticSymbolStyle()
                    {
                        Shape = WPF.Mapping.Enums.MapPointShape.Ellipse,
                        FillColor = new GeoColor(territoryColor.Alpha, territoryColor.Red, territoryColor.Green, territoryColor.Blue),
                        OutlineColor = GeoColors.Black,
                        Size = symbolSize,
                        OutlineWidth = OutlineWidth,
                        LabelStyle = new StaticLabelStyle
                        {
                            TextColor = GeoColors.Black,
                            FontSize = 8
                        }
                    });
                }
                return mapItem.DefaultCachedStyles.First();
            }
        }

        /// <summary>
        /// Builds the selected look with the same size tiers as the default look but fixed colors:
        /// black fill, white text, and an ellipse outline one wider than OutlineWidth.
        /// </summary>
        private class SelectedRecurringOrderLabelStyle : DynamicItemStyle
        {
            private readonly MapRouteSettings _settings;

            public SelectedRecurringOrderLabelStyle(MapRouteSettings settings)
            {
                _settings = settings;
            }

            public Single Size { get; set; }

            public Single OutlineWidth { get; set; }

            protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
            {
                // Cached apart from the default look, so one item can hold both. The same
                // build-once rule applies.
                if (mapItem.SelectedCachedStyles != null)
                    return mapItem.SelectedCachedStyles.First();

                var recurringOrder = mapItem.SourceObject as RecurringOrder;

                var fontSize = 8;
                var symbolSize = MediumMarkerSize;
                var small = new Size(16, 16);
                var large = new Size(96, 16);

                // Same first-nonzero quantity and threshold rules as the default look, so both
                // looks of one order fall in the same size tier.
                if (_settings.SizeMarkerByCycleQty)
                {
                    var cycleQty = (double)recurringOrder.DeliveryQuantitiesSize1;

                    if (cycleQty == 0D)
                        cycleQty = (double)recurringOrder.DeliveryQuantitiesSize2;

                    if (cycleQty == 0D)
                        cycleQty = (double)recurringOrder.DeliveryQuantitiesSize3;

                    if (cycleQty <= _settings.SmallDisplaySizeThreshold)
                    {
                        fontSize = 8;
                        symbolSize = SmallMarkerSize;
                        small = new Size(12, 12);
                        large = new Size(24, 12);
                    }
                    else if (cycleQty > _settings.MediumDisplaySizeThreshold)
                    {
                        fontSize = 10;
                        symbolSize = LargeMarkerSize;
                        small = new Size(20, 20);
                        large = new Size(96, 20);
                    }
                }

                mapItem.SelectedCachedStyles = new System.Collections.Generic.List<WPF.Mapping.Styles.MapItemStyle>();
                // The label variant sets no outline; its black background is what marks the
                // selection.
                if (_settings.ShowRecurringOrdersWithTerritoryId)
                {
                    mapItem.SelectedCachedStyles.Add(new StaticLabelStyle()
                    {
                        TextColor = GeoColors.White,
                        FontSize = fontSize,
                        Padding = new Thickness(1),
                        MinSize = small,
                        MaxSize = large,
                        BackgroundStyle = new StaticAreaStyle
                        {
                            FillColor = GeoColors.Black
                        }
                    });
                }
                else
                {
                    mapItem.SelectedCachedStyles.Add(new StaticSymbolStyle()
                    {
                        Shape = WPF.Mapping.Enums.MapPointShape.Ellipse,
                        FillColor = GeoColors.Black,
                        Size = symbolSize,
                        OutlineWidth = OutlineWidth + 1,
                        LabelStyle = new StaticLabelStyle
                        {
                            TextColor = GeoColors.White,
                            FontSize = 8
                        }
                    });
                }
                return mapItem.SelectedCachedStyles.First();
            }
        }

        /// <summary>
        /// Back the outer Size and OutlineWidth properties; the setters also copy each value into
        /// the nested styles.
        /// </summary>
        private Single _size;
        private Single _outlineWidth;

        /// <summary>
        /// Both nested styles share the one settings object fetched here. This constructor
        /// therefore needs CorePersistableSettings to be resolvable from the service locator when
        /// it runs.
        /// </summary>
        public AssignedRecurringOrderStyle()
        {
            var settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());
            DefaultStyle = new DefaultRecurringOrderLabelStyle(settings);
            SelectedStyle = new SelectedRecurringOrderLabelStyle(settings);
        }

        public Single Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                
                // The casts skip forwarding if DefaultStyle or SelectedStyle has been replaced by
                // another style type; the value is still kept in _size.
                var defaultStyle = DefaultStyle as DefaultRecurringOrderLabelStyle;
                if (defaultStyle != null)
                    defaultStyle.Size = value;

                var selectedStyle = SelectedStyle as SelectedRecurringOrderLabelStyle;
                if (selectedStyle != null)
                    selectedStyle.Size = value;
            }
        }

        public Single OutlineWidth
        {
            get
            {
                return _outlineWidth;
            }
            set
            {
                // A new width reaches only items whose styles are built after this. Items with
                // cached styles keep the width they were built with.
                _outlineWidth = value;
                
                var defaultStyle = DefaultStyle as DefaultRecurringOrderLabelStyle;
                if (defaultStyle != null)
                    defaultStyle.OutlineWidth = value;

                var selectedStyle = SelectedStyle as SelectedRecurringOrderLabelStyle;
                if (selectedStyle != null)
                    selectedStyle.OutlineWidth = value;
            }
        }
    }
}
