namespace Fenrario.Apex.Client.Common.Core.Models {

    public enum RouteType : int 
    {
        All,
        Schedule,
        PlanActive,
        PlanActiveMonday,
        PlanActiveTuesday,
        PlanActiveWednesday,
        PlanActiveThursday,
        PlanActiveFriday,
        PlanActiveSaturday,
        PlanActiveSunday,
        PlanBuilt,
        Dispatch,
        Archived,
        Router,
        Dispatcher,
        PlanAll,
        NonArchived,
        Queried,
        Strategic,
        DepotPlanning,
        InProgress,
        Finished,
        Completed,
        Smartphone,
        UnplannedRoutes,
        OptimizedRoutes,
        GenericOptimizationRoutes,
        ServicableRoute,
    }
}
