/*
 * Carries a batch of show/hide requests for geocode points in one event. Callers create the args,
 * call Add once per point, and handlers read Items in insertion order. Visibility here is the
 * two-value enum declared alongside, not a framework type.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class ChangeVisibilityEventArgs :EventArgs
    {
        public ChangeVisibilityEventArgs()
        {
            // Items starts empty rather than null, so Add works at once; the public setter can
            // still replace the list.
            Items = new List<ChangeVisibilityItem>();
        }
        public void Add(IGeocodePoint point, Visibility visibility)
        {
            Items.Add(new ChangeVisibilityItem(point, visibility));
        }
        public List<ChangeVisibilityItem> Items { get; set; }
    }

    public class ChangeVisibilityItem
    {
        public ChangeVisibilityItem(IGeocodePoint point, Visibility visibility)
        {
            GeocodePoint = point;
            Visibility = visibility;
        }
        public Visibility Visibility { get; set; }
        public IGeocodePoint GeocodePoint { get; set; }
    }

    public enum Visibility
    {
        Show,
        Hide
    }
}
