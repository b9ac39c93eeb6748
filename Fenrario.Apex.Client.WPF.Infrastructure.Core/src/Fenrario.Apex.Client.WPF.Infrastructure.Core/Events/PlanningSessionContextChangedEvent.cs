using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  ///  Application Event to notify the Application that the user has selected new Planning options of Apex in its region context.
  /// </summary>
  public class PlanningSessionContextChangedEvent : CompositePresentationEvent<PlanningSessionContextChangedEventPayload>
  {
  }
}
