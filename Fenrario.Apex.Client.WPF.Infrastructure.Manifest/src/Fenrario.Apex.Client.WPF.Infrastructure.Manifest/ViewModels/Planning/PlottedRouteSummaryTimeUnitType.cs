namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    /// <summary>
    /// Defines the time unit type in which to filter plotted route analyzer summary measurements.
    /// </summary>
    public enum PlottedRouteSummaryTimeUnitType
    {
        /// <summary>
        /// Values represent the average over all days an order occurs within a week span.
        /// </summary>
        Day = 0,

        /// <summary>
        /// Values represent the total occurrence of an order throughout the week time span.
        /// </summary>
        Week = 1
    }
}
