namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// Marks an entity that stands for a location and can be moved onto a route template (a location, a stop template).
    /// </summary>
    public interface IStopTemplateLocationContainer
    {
    }
}
