namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Interface for Domain Entities Renderer, whatever the type of its entities.
    /// </summary>
    public interface IDomainEntitiesRenderer
    {
        /// <summary>
        /// Typed as object so it can be set whatever the entity type.
        /// </summary>
        object Entities { get; set; }
    }
}
