namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Marks a property that holds the detail records of an entity (its service time details, open and close details,
    /// time window overrides and the like), which the mass editors edit as a set.
    /// </summary>
    /// <typeparam name="T">The type of the detail records.</typeparam>
    public interface IEntityDetails<T>
    {
    }
}
