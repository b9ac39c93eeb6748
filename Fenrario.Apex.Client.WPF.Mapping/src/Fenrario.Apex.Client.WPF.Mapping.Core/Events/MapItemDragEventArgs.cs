/*
 * Describes a drag of map items to a coordinate; the fields are public and writable, so a handler
 * can change the items, the target point or the Canceled flag in place.
 */
using System.Windows;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Mapping.Events
{
    public class MapItemDragEventArgs : RoutedEventArgs
    {
        public IList<MapItem> Items;
        public Coordinate Point;
        public bool Canceled;

        public MapItemDragEventArgs(IList<MapItem> items, Coordinate point, bool canceled = false)
        {
            Items = items;
            Point = point; 
            Canceled = canceled;
        }
    }
}
