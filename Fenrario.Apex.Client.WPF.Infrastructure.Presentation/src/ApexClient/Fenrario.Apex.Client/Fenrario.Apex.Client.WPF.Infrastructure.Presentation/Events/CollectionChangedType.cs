using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
  /// <summary>
  /// Enumeration of valid collection changes.
  /// </summary>
  public enum CollectionChangedType { Added, Deleted, Changed, Reset, Refreshed }
}
