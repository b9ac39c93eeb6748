namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  /// <summary>
  /// Enumeration for update methods.
  /// </summary>
  public enum AutoRowFilterUpdateType { Immediate, OnFocusChanged, DelayedPageChange, DelayedSearch };
}
