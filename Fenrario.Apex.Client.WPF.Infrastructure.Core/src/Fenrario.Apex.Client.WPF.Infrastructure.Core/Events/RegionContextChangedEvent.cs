using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  ///  Application Event to notify the Application that the user has selected a new Region in its apex region context.
  /// </summary>
  public class RegionContextChangedEvent : CompositePresentationEvent<RegionContextChangedEventPayload>
  {
  }
}
