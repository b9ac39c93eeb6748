namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The kind of area a <see cref="FeaturePolygon"/> is.
    /// </summary>
    public enum FeaturePolygonType
    {
        BuildingFootprint,
        EducationalFacility,
        GovernmentFacility,
        MunicipalFacility,
        Park,
        RecreationalArea,
        Runway,
        UrbanArea,
        Water
    }
}
