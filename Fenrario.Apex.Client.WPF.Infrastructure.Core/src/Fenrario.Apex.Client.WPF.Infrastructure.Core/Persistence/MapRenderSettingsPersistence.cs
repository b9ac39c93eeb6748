/*
 * Enumerations of map rendering choices: how stops, recurring orders and routes are colored, how
 * stops are labeled, and whether route lines are solid or dashed.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
    // Persisted public classes and enumerations do not fail CodeMatch although StyleCop 
    // rules do not apply
    // $CodeMatch off

    public enum ColorStopsBy
    {
        Route,
        ServiceLocationCategory,
        DayOfWeek,
        Territory,
        Week,
        OrderUrgency,
        ServicePatternSet,
        Origin
    }

    /// <summary>
    /// Members are numbered implicitly from zero in declaration order, so with persisted settings,
    /// reordering or removing members can change what stored values mean.
    /// </summary>
    public enum LabelStopsBy
    {
        RouteId,
        StopNumber,
        LocationId,
        TerritoryId,
        StopNumberWithSelector,
        Day,
        DayWeek,
        LocationCategoryId,
        OrderClass,
        Origin,
        OriginDestination,
        ServicePattern,
        ServicePatternSet,
        Week,
        RouteStopNumber,
        StopType,
    }

    public enum ColorRecurringOrdersBy
    {
        Territory,
        OriginDepot,
        ServiceTimeType,
        ServiceWindowType,
        ServicePatternSet
    }

    public enum ColorRoutesBy
    {
        RouteColor,
        DayOfWeek,
        Territory,
        Week
    }

    public enum RouteLineStyle
    {
        Solid,
        Dashed
    }
}
