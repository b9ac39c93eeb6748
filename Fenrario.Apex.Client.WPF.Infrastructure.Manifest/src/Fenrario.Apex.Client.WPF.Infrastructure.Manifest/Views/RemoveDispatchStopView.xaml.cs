/*
 * Dialog code-behind for removing a dispatch stop. It follows the same steps as the order dialog:
 * size to content, load the XAML, then keep the view model in DataContext behind a typed property.
 */
using System.Windows;

using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
  /// <summary>
  /// Interaction logic for RemoveDispatchStopView.xaml
  /// </summary>
  public partial class RemoveDispatchStopView : BaseDialogView
  {
    #region Constructor
    public RemoveDispatchStopView(RemoveDispatchStopViewModel viewModel)
    {
      SizeToContentMode = SizeToContent.WidthAndHeight;
      InitializeComponent();

      ViewModel = viewModel;
    }
    #endregion Constructor

    #region View/ViewModel Properties

    public RemoveDispatchStopViewModel ViewModel
    {
      get
      {
        // Yields null when DataContext is unset or is not a RemoveDispatchStopViewModel, so
        // callers must check for null.
        return DataContext as RemoveDispatchStopViewModel;
      }
      set
      {
        DataContext = value;
      }
    }
    #endregion View/ViewModel Properties
  }
}
