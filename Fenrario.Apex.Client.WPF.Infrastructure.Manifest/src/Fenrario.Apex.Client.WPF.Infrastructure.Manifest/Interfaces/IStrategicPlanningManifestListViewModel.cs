namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    using Infrastructure.Core.Interfaces;

    /// <summary>
    /// Defines the properties and methods that should be used by the view models used to view manifest lists.
    /// This interface was created to remedy a recursive template definition.
    /// </summary>
    public interface IStrategicPlanningManifestListViewModel
    {
        /// <summary>
        /// Gets or sets the data store used to obtain business logic concerning working in a territory context.
        /// </summary>
        ITerritoryDataStore DataStore { get; set; }
    }
}
