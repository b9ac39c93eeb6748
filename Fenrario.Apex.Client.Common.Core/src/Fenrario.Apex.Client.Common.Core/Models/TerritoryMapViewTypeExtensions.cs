/*
 * Gives each territory map view type its caption text and exposes a string-keyed dictionary of the
 * view types built by EnumeratorTool.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TerritoryMapViewTypeExtensions
    {
        public static string ToLocalizedString( this TerritoryMapViewType self )
        {
            switch ( self )
            {
                case TerritoryMapViewType.Territory:
                    return ProjectResources.TerritoryViewCaption;
                case TerritoryMapViewType.Route:
                    return ProjectResources.RouteViewCaption;
                case TerritoryMapViewType.TerritoryOverview:
                    return ProjectResources.TerritoryOverviewCaption;
                // Unmatched values return an empty string, not the unknown caption.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// This is built again on every read of the property.
        /// </summary>
        public static Dictionary<string, TerritoryMapViewType> TerritoryMapViewTypeCollection => EnumeratorTool.GetEnumeratorDictionary<TerritoryMapViewType>();
    }
}
