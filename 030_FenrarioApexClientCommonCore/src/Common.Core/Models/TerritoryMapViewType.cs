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
        Standard,
        StandardNavigation,
        Assignment,
    }
}
