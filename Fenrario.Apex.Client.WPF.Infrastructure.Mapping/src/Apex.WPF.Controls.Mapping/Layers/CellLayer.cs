/*
 * Draws each Cell as one labelled MapPolygon outlining its Area. The polygons are styled with
 * CellPolygonStyle and can be hit-tested with a margin of 3 on every side.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class CellLayer : MappableItemLayer
    {
        public CellLayer() : base(false)
        {
            AllowHitTesting = true;
            MapItemStyle style = new CellPolygonStyle();
            AddStyle(style, 1, 20);
            AddMapItemBuilder<Cell>(ConvertCell);
            HitTestMargin = new System.Windows.Thickness(3);
        }

        private List<MapItem> ConvertCell(Cell cell)
        {
            MapPolygon poly = new MapPolygon(cell.Area.ToSpatial());
            // The label text comes from Cell.ToString, so changing that method changes what the
            // map shows for each cell.
            poly.Label = cell.ToString();
            return new List<MapItem> { poly };
        }
    }
}
