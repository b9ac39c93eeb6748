using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Previously selected region context / newly selected region context / current depot context.
  /// </summary>
  public class RegionContextChangedEventPayload
  {
    // === API ===

    #region Properties

    /// <summary>
    /// Currently selected region context.
    /// </summary>
    public SingleRegionContext OldRegionContext { get; set; }

    /// <summary>
    /// Apex current region context, for establishing API communication.
    /// </summary>
    public SingleRegionContext RegionContext { get; set; }

    /// <summary>
    /// Default depot information.
    /// </summary>
    public DepotContext DepotContext { get; set; }

    /// <summary>
    /// Set the Region as current default region for the application.
    /// </summary>
    public bool MakeDefault { get; set; }

    /// <summary>
    /// Both flags default to false and the contexts to null unless the publisher sets them.
    /// </summary>
    public bool CloseApplication { get; set; }

    #endregion // Properties
  }
}
