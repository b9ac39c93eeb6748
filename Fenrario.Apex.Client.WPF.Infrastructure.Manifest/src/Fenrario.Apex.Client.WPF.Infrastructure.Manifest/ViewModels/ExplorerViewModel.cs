/*
 * Specializes the explorer view model for one entity type T. After a data-tree update it
 * re-resolves the displayed node for T. It also picks a default title that names the entities
 * listed under T.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class ExplorerViewModel<T> : ExplorerViewModel where T : DomainEntity
    {
        protected override void DataTreeUpdatedEventHandler(object o)
        {
            if (DisplayedNode != null)
            {
                DisplayedNode = DataStore.FindClosestUpdatedNode(DisplayedNode, typeof(T));
            }
        }

        protected override string DefaultTitleForType()
        {
            if (typeof(T) == typeof(Route) || typeof(T) == typeof(RouteTemplate))
            {
                return Stop.EntityTypeAttributes.TitlePlural;
            }

            if (typeof(T) == typeof(Territory))
            {
                // Example: with a one-week cycle a Territory explorer takes Route's plural title;
                // with any other cycle length, or with no session, it takes TerritoryWeek's.
                if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.CycleWeeks == 1)
                {
                    return Route.EntityTypeAttributes.TitlePlural;
                }
                return TerritoryWeek.EntityTypeAttributes.TitlePlural;
            }

            return ProjectResources.ExplorerViewCaption;
        }
    }
}
