using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Interfaces
{
    /// <summary>
    /// An overlay that draws the map items of a map item layer in one <see cref="Enums.MapItemState"/>.
    /// </summary>
    public interface IMapItemOverlay : IOverlay
    {
        /// <summary>
        /// The order of this overlay among the map item overlays; items of a higher order are drawn over the others.
        /// </summary>
        int DrawOrder { get; set; }

        /// <summary>
        /// The ids of the shapes drawn in the current drawing pass, so that a shape is drawn once.
        /// </summary>
        ICollection<long> ShapeIdCache { get; }

        /// <summary>
        /// The quality the items are drawn with.
        /// </summary>
        DrawingQuality DrawingQuality { get; set; }

        /// <summary>
        /// Adds a map item to the overlay.
        /// </summary>
        /// <returns>False if the item was in the overlay already.</returns>
        bool AddMapItem(MapItem mapItem, bool redraw = true);

        /// <summary>
        /// Adds map items to the overlay.
        /// </summary>
        void AddMapItems(IEnumerable<MapItem> mapItems, bool redraw = true);

        /// <summary>
        /// Removes a map item from the overlay.
        /// </summary>
        void RemoveMapItem(MapItem mapItem, bool redraw = true);

        /// <summary>
        /// Removes map items from the overlay.
        /// </summary>
        void RemoveMapItems(IEnumerable<MapItem> mapItems, bool redraw = true);

        /// <summary>
        /// Removes all map items from the overlay.
        /// </summary>
        void ClearMapItems(bool redraw = true);

        /// <summary>
        /// The map items in the overlay.
        /// </summary>
        IEnumerable<MapItem> GetMapItems();
    }
}
