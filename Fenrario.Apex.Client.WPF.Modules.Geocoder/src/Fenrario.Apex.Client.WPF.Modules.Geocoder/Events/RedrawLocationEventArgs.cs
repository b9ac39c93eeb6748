/*
 * Event arguments wrapping one ServiceLocation to redraw; the parameter named candidate is stored
 * as Location, read-only afterward.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class RedrawLocationEventArgs : EventArgs
    {
        public RedrawLocationEventArgs(ServiceLocation candidate)
        {
            Location = candidate;
        }

        public ServiceLocation Location { get; private set; }
    }
}
