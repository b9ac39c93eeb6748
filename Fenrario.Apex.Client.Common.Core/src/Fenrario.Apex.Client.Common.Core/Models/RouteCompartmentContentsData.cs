/*
 * Holds a route's list of compartment contents. The list starts empty, so callers can add to it
 * without a null check. ToString returns an empty string instead of the type name.
 */
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class RouteCompartmentContentsData
    {
        
        public RouteCompartmentContentsData()
        {
            RouteCompartmentData = new List<CompartmentContentsData>();
        }
        
        public List<CompartmentContentsData> RouteCompartmentData { get; set; }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
