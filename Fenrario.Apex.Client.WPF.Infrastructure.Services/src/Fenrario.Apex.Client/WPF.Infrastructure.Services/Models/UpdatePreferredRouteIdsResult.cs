namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    /// <summary>
    /// Describes the outcome of a preferred route id update.
    /// </summary>
    public enum UpdatePreferredRouteIdsResult
    {
        Ready,
        Succeeded,
        Failed,
        NoOverwrites,
        Conflict,
        Invalid,
        /// <summary>
        /// Undefined shares the value 0 with Ready, which is also this enum's default value.
        /// </summary>
        Undefined = Ready,
    }
}
