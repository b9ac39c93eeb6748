namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// An enum indicating what should be rendered in the Territory Map View.
    /// </summary>
    public enum TerritoryMapViewType
    {
        /// <summary>
        /// A Territory was instructed to be selected in the Territory Map View.
        /// </summary>
        Territory,
        /// <summary>
        /// A Route was instructed to be selected in the Territory Map View.
        /// </summary>
        Route,
        /// <summary>
        /// The map for the instructed Territory needs to be displayed.
        /// </summary>
        TerritoryOverview,
        /// <summary>
        /// The map shows the routes of the territories.
        /// </summary>
        RouteView = Route,
        /// <summary>
        /// The map shows the territories.
        /// </summary>
        TerritoryView = Territory,
        /// <summary>
        /// The map shows the unrouted recurring orders.
        /// </summary>
        UnroutedView = 5,
        /// <summary>
        /// Standard, Assignment and StrategicPlanning are aliases with the same values as Territory
        /// (0) and Route (1). Two switch cases on aliases collide at compile time, and ToString may
        /// return any of the equal names.
        /// </summary>
        Standard = Territory,
        /// <summary>
        /// The explicit 7 is needed because an implicit value after Standard = 0 would be 1 and
        /// alias Route.
        /// </summary>
        StandardNavigation = 7,
        Assignment = Route,
        /// <summary>
        /// The map shows the strategic planning of the territories.
        /// </summary>
        StrategicPlanning = Route,
        /// <summary>
        /// The map shows the summary of the plotted routes.
        /// </summary>
        PlannedRouteSummaryMap = 10,
        /// <summary>
        /// The map shows the recurring orders of the territories.
        /// </summary>
        RecurringOrders = 11,
    }
}
