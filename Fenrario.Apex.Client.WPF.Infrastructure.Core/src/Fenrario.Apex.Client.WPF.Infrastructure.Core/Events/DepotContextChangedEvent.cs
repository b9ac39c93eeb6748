using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Application Event to notify the Application that the user has changed a Depot in its region context.
  /// </summary>
  public class DepotContextChangedEvent : CompositePresentationEvent<DepotContextChangedEventPayload>
  {
  }
}
