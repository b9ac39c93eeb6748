namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// An item of the manipulation error view: the entity that a manipulation handled.
    /// </summary>
    public interface IManipulationErrorItemModel
    {
        /// <summary>
        /// Gets the entity, which the view shows by its description.
        /// </summary>
        object ThisEntity { get; }
    }
}
