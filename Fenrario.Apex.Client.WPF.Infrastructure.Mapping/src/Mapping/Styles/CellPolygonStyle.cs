/*
 * Styles cell polygons, taking each colour from the Cell behind the map item. The default style
 * uses the cell's colour for both outline and fill, at fill opacity 0.2. The selected style fills
 * with that colour forced to alpha 150 and draws a black outline of width 3. Both styles build a
 * new area style on every call, and both label in black.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class CellPolygonStyle : InteractiveItemStyle
    {
        public CellPolygonStyle()
        {
            DefaultStyle = new DefaultCellStyle();
            SelectedStyle = new SelectedCellStyle();

        }

        class DefaultCellStyle : DynamicItemStyle
        {
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                // The source object is expected to be a Cell, and its colour drives both the
                // outline and the fill.
                var cell = mapItem.SourceObject as Cell;
                var cellColor = cell.Color;

                var areaStyle = new StaticAreaStyle
                {
                    OutlineColor = new GeoColor(cellColor.Alpha,cellColor.Red,cellColor.Green,cellColor.Blue),
                    OutlineWidth = 1,
                    FillColor = new GeoColor(cellColor.Alpha,cellColor.Red,cellColor.Green,cellColor.Blue),
                    FillOpacity = 0.2,
                    LabelStyle = new StaticLabelStyle { TextColor = GeoColors.Black },
                };

                return areaStyle;
            }
        }
        class SelectedCellStyle : DynamicItemStyle
        {
            protected override MapItemStyle GetItemStyle(MapItem mapItem)
            {
                var cell = mapItem.SourceObject as Cell;
                var cellColor = cell.Color.ToMediaColor();

                // This replaces the cell colour's own alpha, so both fully opaque and fully
                // transparent cells fill at 150 of 255 when selected.
                cellColor.A = 150;
                var areaStyle = new StaticAreaStyle
                {
                    OutlineColor = GeoColors.Black,
                    OutlineWidth = 3,
                    FillColor = new GeoColor(cellColor.A, cellColor.R, cellColor.G, cellColor.B),
                    LabelStyle = new StaticLabelStyle { TextColor = GeoColors.Black },
                };

                return areaStyle;
            }
        }
    }
}
