/*
 * Holds the outcome of an insert: the routes it created and the entity keys of stops it updated.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    public class InsertOnNewRouteResult
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once.
        /// </summary>
        public InsertOnNewRouteResult()
        {
            CreatedRoutes = new List<Route>();
            UpdatedStopEntityKeys = new List<long>();
        }

        public List<Route> CreatedRoutes { get; set; }
        public List<long> UpdatedStopEntityKeys { get; set; }
    }
}
