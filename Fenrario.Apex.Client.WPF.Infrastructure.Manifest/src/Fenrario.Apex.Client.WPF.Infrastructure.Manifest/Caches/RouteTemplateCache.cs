/*
 * Sets up an entity cache of route templates whose retrieval uses the property options in
 * RouteTemplateManifestPropertyOptionsTool.RoutesWithAllProperties, and lets callers swap a cached
 * template for an updated copy that has the same entity key.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches
{
    /// <summary>
    /// Entity cache for route templates.
    /// </summary>
    public class RouteTemplateCache : EntityCache<RouteTemplate>
    {
        public RouteTemplateCache(RouteTemplateDataService routeTemplateDataService,
                                          IEventAggregator eventAggregator,
                                          ICustomLogger logger)
            : base(routeTemplateDataService, eventAggregator, logger)
        {
            this.RetrieveOptions.PropertyInclusionMode = PropertyInclusionMode.Include;
            this.RetrieveOptions.PropertyOptions =
                RouteTemplateManifestPropertyOptionsTool.RoutesWithAllProperties;
        }

        /// <summary>
        /// updates cache's cached route template
        /// </summary>
        /// <param name="updatedRouteTemplate"></param>
        /// <returns></returns>
        public bool UpdateRouteTempate(RouteTemplate updatedRouteTemplate)
        {
            // FindIndex gives -1 when no cached template has a matching EntityKey; if several
            // match, only the first is replaced.
            int indexToReplace = base.Cache.FindIndex(rt => rt.EntityKey == updatedRouteTemplate.EntityKey);
            if (indexToReplace >= 0)
            {
                base.Cache[indexToReplace] = updatedRouteTemplate;
            }

            // False means the key was not cached, and the updated template is not added.
            return (indexToReplace >= 0);
        }
    }
}
