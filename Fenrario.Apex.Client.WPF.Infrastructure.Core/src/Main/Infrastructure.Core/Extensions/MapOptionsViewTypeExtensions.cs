/*
 * Maps each map options view type to the settings set it reads: strategic route and territory
 * views share the strategic planning set, and the daily, dispatch, query and insert views share
 * the route set.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions
{
    public static class MapOptionsViewTypeExtensions
    {
        public static MapSettingSetType GetSettingSetType(this MapOptionsViewType viewType)
        {
            switch(viewType)
            {
                case MapOptionsViewType.StrategicRouteView:
                case MapOptionsViewType.TerritoryView:
                    return MapSettingSetType.StrategicPlanningMapSettingSet;
                case MapOptionsViewType.DailyRouteView:
                case MapOptionsViewType.RouteDispatchView:
                case MapOptionsViewType.RouteQueryView:
                case MapOptionsViewType.InsertOnBuiltRoutesView:
                    return MapSettingSetType.RouteMapSettingSet;
                // The default branch also takes any value not named above, such as a cast integer,
                // so a new view type lands in the route template set unless a case is added.
                default: 
                    return MapSettingSetType.RouteTemplateMapSettingSet;
            }            
        }
    }
}
