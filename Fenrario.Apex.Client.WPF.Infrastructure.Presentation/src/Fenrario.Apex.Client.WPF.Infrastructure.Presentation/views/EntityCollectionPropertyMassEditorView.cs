/*
 * Abstract base for resizable mass-editor dialogs that open at 700 by 600 and are sized manually.
 * The constructor stores the view model as DataContext and wraps the control from the subclass's
 * CollectionPropertyControl in an EntityDetailMassEditorContentView, which shares that view model
 * and points back to this dialog.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
  public abstract class EntityCollectionPropertyMassEditorView<T> : BaseDialogView where T : DomainEntity
  {
    /// <summary>
    /// This runs inside the base constructor, before the subclass constructor body, so an override
    /// can rely only on ViewModel and not on state that the subclass sets itself.
    /// </summary>
    protected abstract UserControl CollectionPropertyControl();

    protected EntityCollectionPropertyMassEditorView(IEntityCollectionPropertyMassEditorViewModel viewModel)
    {
      IsResizingAllowed = true;
      SizeToContentMode = SizeToContent.Manual;
      DefaultSize = new Size(700, 600);
      // The view model must be assigned before Content is built, because the override reads
      // ViewModel.
      ViewModel = viewModel;
      Content = new EntityDetailMassEditorContentView
      {
        EntityCollectionPropertyControl = {Content = CollectionPropertyControl()},
        DataContext = viewModel,
        ParentView = this
      };
    }

    public IEntityCollectionPropertyMassEditorViewModel ViewModel
    {
      get { return DataContext as IEntityCollectionPropertyMassEditorViewModel; }
      set { DataContext = value; }
    }
  }
}
