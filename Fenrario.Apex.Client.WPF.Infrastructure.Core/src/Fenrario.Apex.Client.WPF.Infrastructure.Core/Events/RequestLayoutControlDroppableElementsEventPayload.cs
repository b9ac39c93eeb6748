using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RequestLayoutControlDroppableElementsEventPayload
  {
    /// <summary>
    /// DroppableElements is not set here and stays null until something assigns it.
    /// </summary>
    public RequestLayoutControlDroppableElementsEventPayload(object dragObject, object containerObject)
    {
      DragObject = dragObject;
      ContainerObject = containerObject;
    }

    /// <summary>
    /// Drag Object
    /// </summary>
    public object DragObject { get; set; }

    /// <summary>
    /// Droppable Elements
    /// </summary>
    public List<FrameworkElement> DroppableElements { get; set; }

    /// <summary>
    /// The object that submitted the request.
    /// </summary>
    public object ContainerObject { get; set; }
  }
}
