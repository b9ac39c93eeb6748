using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Result of an inset on built route.
    /// </summary>
    public class InsertOnBuiltRouteResult
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InsertOnBuiltRouteResult()
        {
            // Both lists start empty rather than null. A result where nothing was updated has two
            // empty lists, and callers can enumerate without null checks.
            UpdatedRoutes = new List<Route>();
            UpdatedStopEntityKeys = new List<long>();
        }

        /// <summary>
        /// Updated routes.
        /// </summary>
        public List<Route> UpdatedRoutes { get; set; }
        /// <summary>
        /// Inserted EntityKeys.
        /// </summary>
        public List<long> UpdatedStopEntityKeys { get; set; }
    }
}
