using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// A basic all purpose interface describing a point in the planet.
    /// This interface serves to provide one standard by which we can
    /// assume all GeocodePoint classes have coordinates.
    /// </summary>
    public interface IGeocodePoint
    {
        /// <summary>
        /// Getter only; IMappablePoint declares the same property, so one class can implement both.
        /// </summary>
        Coordinate Coordinate { get; }
    }
}
