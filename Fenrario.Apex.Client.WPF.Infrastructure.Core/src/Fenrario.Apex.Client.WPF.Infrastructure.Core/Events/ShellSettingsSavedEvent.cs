using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Event to notify that Shell settings have been saved completely.
  /// </summary>
  public class ShellSettingsSavedEvent : CompositePresentationEvent<object>
  {
  }
}
