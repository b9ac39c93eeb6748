using System;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The optional properties to fill in on the <see cref="FeaturePolygon"/> features found.
    /// </summary>
    [Flags]
    public enum FeaturePolygonPropertyFlags
    {
        None = 0,
        Name = 1
    }
}
