/*
 * Payload holding one DepotContext; the property has no default, so it is null unless the
 * publisher assigns it.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class DepotContextChangedEventPayload
  {
    // === API ===

    #region Properties

    /// <summary>
    /// Default depot information.
    /// </summary>
    public DepotContext DepotContext { get; set; }

    #endregion // Properties
  }
}
