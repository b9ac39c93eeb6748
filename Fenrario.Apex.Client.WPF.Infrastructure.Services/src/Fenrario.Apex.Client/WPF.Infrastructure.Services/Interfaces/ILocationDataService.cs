/*
 * Exposes one read-write flag, RetrieveNotGeocodedLocationsOnly, and nothing else.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ILocationDataService
    {
        bool RetrieveNotGeocodedLocationsOnly { get; set; }

    }
}
