namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums
{
    /// <summary>
    /// Defines the possible setting sets available for the map.
    /// </summary>
    public enum MapSettingSetType
    {
        /// <summary>
        /// Values are implicit from zero, so inserting a member shifts every later value.
        /// </summary>
        RouteMapSettingSet,
        RouteTemplateMapSettingSet,
        StrategicPlanningMapSettingSet,
        Default,
        Network
    }
}
