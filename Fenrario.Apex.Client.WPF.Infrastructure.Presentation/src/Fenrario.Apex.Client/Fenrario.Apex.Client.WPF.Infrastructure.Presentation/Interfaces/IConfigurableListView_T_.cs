using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Defines a list view whose columns, sorting and filters come from a view configuration.
  /// </summary>
  /// <typeparam name="T">The type of entity in the list.</typeparam>
  public interface IConfigurableListView<T> : IBaseListView<T>
    where T : DomainEntity
  {
  }
}
