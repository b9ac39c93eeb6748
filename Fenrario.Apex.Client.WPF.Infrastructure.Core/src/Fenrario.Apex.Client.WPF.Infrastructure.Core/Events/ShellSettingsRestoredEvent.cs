using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Event to notify that Shell settings have been restored completely.
  /// </summary>
  public class ShellSettingsRestoredEvent : CompositePresentationEvent<object>
  {
  }
}
