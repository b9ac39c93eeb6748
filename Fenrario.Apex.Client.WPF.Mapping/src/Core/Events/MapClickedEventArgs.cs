/*
 * Carries what a mouse click on the map hit: the map item, which may be null when nothing was hit,
 * and the clicked coordinate. It also keeps the original mouse arguments privately, and they are
 * reached only through GetPosition.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;


namespace Fenrario.Apex.Client.WPF.Mapping.Events
{
    public class MapClickedEventArgs : RoutedEventArgs
    {
        private MouseEventArgs _mouseEventArgs;
        
        public MapClickedEventArgs(MapItem item, Coordinate coordinate, MouseEventArgs mouseEventArgs)
        {
            MapItem = item;
            Coordinate = coordinate;
            _mouseEventArgs = mouseEventArgs;
        }

        public Point GetPosition(IInputElement relativeTo)
        {
            return _mouseEventArgs.GetPosition(relativeTo);
        }

        public MapItem MapItem { get; private set; }

        public Object Mappable
        {
            get
            {
                // When no item was hit, Mappable returns null instead of throwing.
                if (MapItem == null)
                    return null;

                return MapItem.SourceObject;
            }
        }


        public Coordinate Coordinate { get; private set; }
    }
}
