/*
 * Maps each RoutingStage value to a localized caption for showing the progress of a routing run.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Resources;
    #region RoutingStage Extensions

    public static class RoutingStageExtensions
    {
        public static string ToLocalizedString(this RoutingStage self)
        {
            switch (self)
            {
                case RoutingStage.CreatingRoutes:
                    return ProjectResources.RoutingStageCreatingRoutesCaption;
                case RoutingStage.SavingRoutes:
                    return ProjectResources.RoutingStageSavingRoutesCaption;
                case RoutingStage.PreparingData:
                    return ProjectResources.RoutingStagePreparingDataCaption;
                case RoutingStage.OptimizingRoutes:
                    return ProjectResources.RoutingStageOptimizingCaption;
                // Unlisted stages fall back to the shared unknown caption instead of failing.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }

    #endregion RoutingStage Extensions
}
