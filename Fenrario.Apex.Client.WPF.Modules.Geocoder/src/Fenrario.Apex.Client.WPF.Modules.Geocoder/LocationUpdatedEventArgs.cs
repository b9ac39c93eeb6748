/*
 * Event arguments pairing a service location's prior state with its updated state. The constructor
 * takes them in old, new order and stores them as ExistingLocation and UpdatedLocation, both still
 * settable.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class LocationUpdatedEventArgs : EventArgs
    {
        public LocationUpdatedEventArgs(ServiceLocation oldLocation, ServiceLocation newLocation)
        {
            ExistingLocation = oldLocation;
            UpdatedLocation = newLocation;
        }

        public ServiceLocation ExistingLocation { get; set; }

        public ServiceLocation UpdatedLocation { get; set; }
    }
}
