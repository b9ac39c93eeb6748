using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The list of descriptors for Query Route entity
    /// </summary>
    public class QueryRoutePropertyDescriptorList : EntityPropertyDescriptorList<QueryRoute>
    {
        /// <summary>
        /// Initializes new instance of QueryRoutePropertyDescriptorList
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public QueryRoutePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The columns come from whatever the container resolves for Route descriptors, so any
            // change to that list shows up here. No save-property options are passed.
            EntityPropertyDescriptorList<Route> _routeDescriptors = container.Resolve<EntityPropertyDescriptorList<Route>>();

            Initialize(_routeDescriptors, null, false, true);
        }
    }
}
