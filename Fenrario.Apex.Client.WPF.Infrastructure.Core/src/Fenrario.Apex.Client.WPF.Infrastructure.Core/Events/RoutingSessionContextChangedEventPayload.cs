/*
 * Payload wrapping one RoutingSessionContext, which stays null unless the publisher assigns it.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RoutingSessionContextChangedEventPayload
  {
    // === API ===

    #region Properties

    public RoutingSessionContext RoutingSessionContext { get; set; }

    #endregion // Properties
  }
}
