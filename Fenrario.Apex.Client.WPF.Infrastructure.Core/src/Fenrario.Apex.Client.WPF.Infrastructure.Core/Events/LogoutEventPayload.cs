/*
 * Payload of two boolean flags, both false unless the publisher sets them.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class LogoutEventPayload
  {
    // === API ===

    #region Properties

    public bool SaveSettings { get; set; }
    public bool IsAppShuttingDown { get; set; } 

    #endregion // Properties
  }
}
