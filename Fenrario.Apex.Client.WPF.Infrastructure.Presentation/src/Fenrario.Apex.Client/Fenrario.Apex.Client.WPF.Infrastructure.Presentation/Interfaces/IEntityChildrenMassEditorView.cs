/*
 * Declares a dialog view that exposes a settable view model for the same entity type; T keeps the
 * DomainEntity constraint because that view model type requires it.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  public interface IEntityChildrenMassEditorView<T> : IDialogView where T : DomainEntity
  {
    IEntityChildrenMassEditorViewModel<T> ViewModel { get; set; }
  }
}
