using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Defines the commands and context menu items available for aggregate root entities.
  /// </summary>
  /// <typeparam name="T">The aggregate root entity type.</typeparam>
  public interface IAggregateRootEntityActions<T> : IEntityContextMenuActions<T>
    where T : AggregateRootEntity
  {
    /// <summary>
    /// Initializes the commands for the specified entities.
    /// </summary>
    /// <param name="targetEntities">The entities the commands act on.</param>
    /// <param name="focusedEntity">The focused entity.</param>
    void InitializeCommands(List<T> targetEntities, T focusedEntity = default(T));

    /// <summary>
    /// Gets or sets the command to create new entities.
    /// </summary>
    ICommand NewEntitiesCommand { get; set; }

    /// <summary>
    /// Gets or sets the command to edit entities.
    /// </summary>
    ICommand EditEntitiesCommand { get; set; }

    /// <summary>
    /// Gets or sets the command to delete entities.
    /// </summary>
    ICommand DeleteEntitiesCommand { get; set; }

    /// <summary>
    /// Gets or sets the command to replace entities.
    /// </summary>
    ICommand ReplaceEntitiesCommand { get; set; }

    /// <summary>
    /// Gets or sets the command to clone entities.
    /// </summary>
    ICommand CloneEntitiesCommand { get; set; }

    /// <summary>
    /// Gets or sets the command to undelete entities.
    /// </summary>
    ICommand UndeleteEntitiesCommand { get; set; }

    /// <summary>
    /// Gets or sets the edit context menu item.
    /// </summary>
    IContextMenuItem EditEntitiesContextMenuItem { get; set; }

    /// <summary>
    /// Gets or sets the delete context menu item.
    /// </summary>
    IContextMenuItem DeleteEntitiesContextMenuItem { get; set; }

    /// <summary>
    /// Gets or sets the replace context menu item.
    /// </summary>
    IContextMenuItem ReplaceEntitiesContextMenuItem { get; set; }

    /// <summary>
    /// Gets or sets the clone context menu item.
    /// </summary>
    IContextMenuItem CloneEntitiesContextMenuItem { get; set; }

    /// <summary>
    /// Gets or sets the undelete context menu item.
    /// </summary>
    IContextMenuItem UndeleteEntitiesContextMenuItem { get; set; }

    /// <summary>
    /// Gets or sets the region context that overrides the current one.
    /// </summary>
    SingleRegionContext RegionContextOverride { get; set; }
  }
}
