using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class LayoutControlDropEventPayload
  {
    #region Constructor
    /// <summary>
    /// dragObject is stored as SourceItems. All three properties have public setters, so
    /// subscribers can replace them.
    /// </summary>
    public LayoutControlDropEventPayload(object dragObject, FrameworkElement dropTarget, object containerObject)
    {
      SourceItems = dragObject;
      DropTarget = dropTarget;
      ContainerObject = containerObject;
    }
    #endregion

    #region Methods & Properties
    /// <summary>
    /// Current Selected Items
    /// </summary>
    public object SourceItems { get; set; }

    /// <summary>
    /// Drop Target FrameworkElement
    /// </summary>
    public FrameworkElement DropTarget { get; set; }

    /// <summary>
    /// The object that submitted the request.
    /// </summary>
    public object ContainerObject { get; set; }
    #endregion Methods & Properties
  }
}
