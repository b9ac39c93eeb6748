using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Collections;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Data passed to context-menu subscribers.
  /// </summary>
  public class ContextMenuOpeningPayload
  {
    #region Constructor
    /// <summary>
    /// Stores the given references without copying them. A private setter stops the lists from
    /// being replaced, but subscribers can still add to MenuItems.
    /// </summary>
    public ContextMenuOpeningPayload(IList items, List<IContextMenuItem> menuItems)
    {
      Items = items;
      MenuItems = menuItems;
    }
    #endregion

    #region Methods & Properties
    /// <summary>
    /// Current Selected Items
    /// </summary>
    public IList Items { get; private set; }

    /// <summary>
    /// Context Menu Item
    /// </summary>
    public List<IContextMenuItem> MenuItems { get; private set; }

    /// <summary>
    /// Key of item you want to provide a new context menu 
    /// </summary>
    public System.Guid Key { get; set; }

    /// <summary>
    /// Is this item a context menu, if true Payload should be thought of as only one item instead of a list.
    /// </summary>
    public bool IsSubMenu { get; set; }
    #endregion
  }
}
