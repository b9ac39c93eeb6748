namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Handler for a request to change the focused item.
  /// </summary>
  /// <param name="sender">The sender of the request.</param>
  /// <param name="args">The request arguments.</param>
  public delegate void FocusItemChangeRequestedEventHandler(object sender, FocusItemChangeRequestedEventArgs args);
}
