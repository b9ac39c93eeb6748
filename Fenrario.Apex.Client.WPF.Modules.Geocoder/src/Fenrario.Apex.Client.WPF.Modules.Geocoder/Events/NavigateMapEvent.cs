/*
 * Defines the arguments for map navigation requests and a Prism publish/subscribe event for
 * stepping through service locations. NavigateMapEventArgs starts with an empty point list and an
 * options object whose four flags are all true. A publisher therefore only adds points and clears
 * the flags for side effects it wants skipped. NavigateServiceLocationsEvent carries only a Next
 * or Previous direction as its payload.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class NavigateMapEventOption
    {
        public NavigateMapEventOption()
        {
            ChangeMapViewport = true;
            ClearCandidatesMarker = true;
            ChangeCurrentServiceLocation = true;
            RegeocodeServiceLocation = true;
        }

        public bool ChangeMapViewport { get; set; }
        public bool ClearCandidatesMarker { get; set; }
        public bool ChangeCurrentServiceLocation { get; set; }
        public bool RegeocodeServiceLocation { get; set; }
    }

    public class NavigateMapEventArgs : EventArgs
    {
        public enum NavigationType
        {
            Fit,
            Center
        }
        public NavigateMapEventArgs(NavigationType type)
        {
            Type = type;
            GeocodePoints = new List<IGeocodePoint>();
            Options = new NavigateMapEventOption();
        }
        public NavigationType Type { get; set; }
        public List<IGeocodePoint> GeocodePoints { get; set; }
        
        public NavigateMapEventOption Options { get; set; }
    }

    public class NavigateServiceLocationsEvent : CompositePresentationEvent<ServiceLocationNavigationType> { }

    public enum ServiceLocationNavigationType
    {
        Next,
        Previous
    }
}
