using System.Collections.ObjectModel;
using System.Windows;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
    /// <summary>
    /// Represents a style for a feature which will dynamically return the correct map item style to use at runtime.
    /// </summary>
    public abstract class DynamicItemStyle<T> : MapItemStyle
        where T : MapItem
    {
        /// <returns>A map item style determined by the current state of the supplied map item.</returns>
        protected internal abstract MapItemStyle GetItemStyle(T item);

        /// <summary>
        /// Draws the map item with a map item style determined by the current state of the supplied map item.
        /// </summary>
        internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer,
            Collection<SimpleCandidate> labelsInAllLayers)
        {
            // The "as" cast passes null when the item is not a T, so implementations must handle a
            // null item.
            var itemStyle = GetItemStyle(mapItem as T);

            // A null style means the item is simply not drawn.
            itemStyle?.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
        }
    }

    /// <summary>
    /// Represents a style for a feature which will dynamically return the correct map item style to use at runtime.
    /// </summary>
    public abstract class DynamicItemStyle : DynamicItemStyle<MapItem>
    {
    }
}
