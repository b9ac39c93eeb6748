using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Interfaces
{
    /// <summary>
    /// The property name matches the RegionTimeZone binding path used by custom DateTime options.
    /// </summary>
    internal interface ICustomReportViewModel
    {
        /// <summary>
        /// Gets or sets the region time zone.
        /// </summary>
        /// <value>The region time zone.</value>
        WorldTimeZone RegionTimeZone { get; set; }
    }
}
