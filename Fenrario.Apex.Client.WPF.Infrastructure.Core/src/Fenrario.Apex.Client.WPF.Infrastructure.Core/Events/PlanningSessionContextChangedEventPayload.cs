using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// PlanningSessionContext is null unless the publisher sets it, so subscribers should expect a
  /// null context.
  /// </summary>
  public class PlanningSessionContextChangedEventPayload
  {
    // === API ===

    #region Properties

    /// <summary>
    /// Contains data of current Planning options selected in region.
    /// </summary>
    public PlanningSessionContext PlanningSessionContext { get; set; }

    #endregion // Properties

  }
}
