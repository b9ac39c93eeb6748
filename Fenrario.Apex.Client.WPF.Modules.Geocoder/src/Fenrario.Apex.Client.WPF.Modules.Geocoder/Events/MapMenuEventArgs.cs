/*
 * Event arguments carrying the map coordinate of a map menu action; the coordinate can still be
 * reassigned.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class MapMenuEventArgs : EventArgs
    {
        public MapMenuEventArgs(Coordinate coordinate)
        {
            Coordinate = coordinate;
        }
        public Coordinate Coordinate { get; set; }
    }
}
