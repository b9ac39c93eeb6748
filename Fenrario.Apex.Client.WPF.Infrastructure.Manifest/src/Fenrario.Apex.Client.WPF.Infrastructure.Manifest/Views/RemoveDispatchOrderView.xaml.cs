/*
 * Dialog code-behind for removing a dispatch order. The constructor sets the dialog to size to its
 * content, loads the XAML, and stores the given view model as DataContext, which the typed
 * ViewModel property reads back.
 */
using System.Windows;

using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
  /// <summary>
  /// Interaction logic for RemoveDispatchOrderView.xaml
  /// </summary>
  public partial class RemoveDispatchOrderView : BaseDialogView
  {
    #region Constructor
    public RemoveDispatchOrderView(RemoveDispatchOrderViewModel viewModel)
    {
      SizeToContentMode = SizeToContent.WidthAndHeight;
      InitializeComponent();

      // Any bindings declared in the XAML resolve against this view model once it becomes the
      // DataContext.
      ViewModel = viewModel;
    }
    #endregion Constructor

    #region View/ViewModel Properties

    public RemoveDispatchOrderViewModel ViewModel
    {
      get
      {
        // The as cast returns null instead of throwing when DataContext is empty or holds another
        // type.
        return DataContext as RemoveDispatchOrderViewModel;
      }
      set
      {
        DataContext = value;
      }
    }
    #endregion View/ViewModel Properties
  }
}
