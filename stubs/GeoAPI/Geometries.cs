// Stand-in for GeoAPI (GeoAPI.Geometries): the geometry interfaces that the client's search tree implements.
// Written from the client's calls; only the bounds of an envelope are read.
namespace GeoAPI.Geometries
{
    /// <summary>A rectangle of the plane, given by its least and greatest x and y.</summary>
    public interface IEnvelope
    {
        double MinX { get; }

        double MaxX { get; }

        double MinY { get; }

        double MaxY { get; }
    }

    /// <summary>A coordinate of the plane; nothing of it is read.</summary>
    public interface ICoordinate
    {
    }

    /// <summary>A point geometry; nothing of it is read.</summary>
    public interface IPoint
    {
    }
}
