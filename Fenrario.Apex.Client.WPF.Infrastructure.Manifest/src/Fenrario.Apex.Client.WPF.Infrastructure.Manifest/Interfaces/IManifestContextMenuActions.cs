using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>Interface for manifest context menu actions.</summary>
    /// <typeparam name="T">Type of manifest context menu.</typeparam>
    public interface IManifestContextMenuActions<T> : IEntityContextMenuActions<T>
        where T : DomainEntity
    {
        /// <summary>Initializes the commands.</summary>
        /// <param name="targetEntities">The selected rows collection.</param>
        /// <param name="focusedEntity">The focused entity.</param>
        void InitializeCommands(List<T> targetEntities, T focusedEntity = default(T));

        /// <summary>Gets all menu items.</summary>
        /// <param name="targetEntities">The entities to act upon.</param>
        /// <param name="parentEntity">The parent entity of the entity.</param>
        /// <param name="focusedEntity">The focused entity.</param>
        /// <returns>The list of menu items.</returns>
        List<IContextMenuItem> GetAllMenuItems(
            List<T> targetEntities, DomainEntity parentEntity, T focusedEntity = default(T));

        /// <summary>Gets or sets the new entities command.</summary>
        /// <value>The new entities command.</value>
        ICommand NewEntitiesCommand { get; set; }

        /// <summary>Gets or sets the edit entities command.</summary>
        /// <value>The edit entities command.</value>
        ICommand EditEntitiesCommand { get; set; }

        /// <summary>Gets or sets the delete entities command.</summary>
        /// <value>The delete entities command.</value>
        ICommand DeleteEntitiesCommand { get; set; }

        /// <summary>Gets or sets the clone entities command.</summary>
        /// <value>The clone entities command.</value>
         ICommand CloneEntitiesCommand { get; set; }
    }

}
