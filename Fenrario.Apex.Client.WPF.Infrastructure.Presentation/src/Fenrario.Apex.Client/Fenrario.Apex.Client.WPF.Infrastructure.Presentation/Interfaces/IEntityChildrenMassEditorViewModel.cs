/*
 * Declares a collection-property mass-editor view model that also exposes, read-only, a children
 * view model over the same DomainEntity type T.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  public interface IEntityChildrenMassEditorViewModel<T> : IEntityCollectionPropertyMassEditorViewModel where T : DomainEntity
  {
    IEntityChildrenViewModel<T> EntityChildrenViewModel { get; }
  }
}
