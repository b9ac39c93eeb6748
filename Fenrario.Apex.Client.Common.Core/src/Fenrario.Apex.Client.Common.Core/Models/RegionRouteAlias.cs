/*
 * Gives the localized caption for whether routes are shown as routes or trips, and a string-keyed
 * dictionary of all route alias values from EnumeratorTool. Values other than Route and Trip get
 * the unknown caption.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class RegionRouteAliasExtensions
    {
        public static string ToLocalizedString(this Region.RouteAlias self)
        {
            switch (self)
            {
                case Region.RouteAlias.Route:
                    return ProjectResources.RouteAliasRoute;
                case Region.RouteAlias.Trip:
                    return ProjectResources.RouteAliasTrip;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        public static Dictionary<string, Region.RouteAlias> RouteAliasCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<Region.RouteAlias>(false);
            }
        }
    }
}
