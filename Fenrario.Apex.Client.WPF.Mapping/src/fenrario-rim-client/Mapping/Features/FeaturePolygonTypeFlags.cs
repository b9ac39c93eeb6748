using System;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// A set of <see cref="FeaturePolygonType"/> values: each type's flag is 1 shifted left by the type.
    /// </summary>
    [Flags]
    public enum FeaturePolygonTypeFlags
    {
        None = 0,
        BuildingFootprint = 0x1,
        EducationalFacility = 0x2,
        GovernmentFacility = 0x4,
        MunicipalFacility = 0x8,
        Park = 0x10,
        RecreationalArea = 0x20,
        Runway = 0x40,
        UrbanArea = 0x80,
        Water = 0x100,
        Buildings = BuildingFootprint | EducationalFacility | GovernmentFacility | MunicipalFacility,
        Parks = Park | RecreationalArea,
        All = Buildings | Parks | Runway | UrbanArea | Water
    }
}
