using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Current region context / current depot context.
  /// </summary>
  public class CurrentRegionModifiedEventPayload
  {
    // === API ===

    #region Properties

    /// <summary>
    /// Apex current region context, for establishing API communication.
    /// </summary>
    public SingleRegionContext CurrentRegionContext { get; set; }

    /// <summary>
    /// Default depot information.
    /// </summary>
    public DepotContext CurrentDepotContext { get; set; }

    #endregion // Properties
  }
}
