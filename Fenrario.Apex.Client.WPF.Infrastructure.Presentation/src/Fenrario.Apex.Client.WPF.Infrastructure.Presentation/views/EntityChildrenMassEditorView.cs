/*
 * A mass-editor dialog whose collection area is a vertical EntityChildrenControl for type T. Every
 * assign, new, edit, delete and clone option is turned off, and the control is bound to the
 * children view model that this dialog's view model exposes.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
  public class EntityChildrenMassEditorView<T> : EntityCollectionPropertyMassEditorView<T>, IEntityChildrenMassEditorView<T> where T : DomainEntity
  {
    public EntityChildrenMassEditorView(IEntityChildrenMassEditorViewModel<T> viewModel) : base(viewModel)
    {
    }

    public IEntityChildrenMassEditorViewModel<T> ViewModel
    {
      get { return DataContext as IEntityChildrenMassEditorViewModel<T>; }
      set { DataContext = value; }
    }

    /// <summary>
    /// The base constructor calls this after it has assigned the DataContext, so ViewModel already
    /// returns the view model passed in. If the base constructor did these steps in the opposite
    /// order, EntityChildrenViewModel would be read from null.
    /// </summary>
    protected override UserControl CollectionPropertyControl()
    {
      return new EntityChildrenControl
      {
        Orientation =  Orientation.Vertical,
        EntityType = typeof (T),
        AllowAssignNew = false,
        AllowNew = false,
        AllowEditing = false,
        AllowDeleting = false,
        AllowCloning = false,
        DataContext = ViewModel.EntityChildrenViewModel
      };
    }
  }
}
