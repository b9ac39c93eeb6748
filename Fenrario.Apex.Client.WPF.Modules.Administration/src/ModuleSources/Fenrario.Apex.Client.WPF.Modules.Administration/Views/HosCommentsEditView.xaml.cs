/*
 * Code-behind for a plain BaseView that only loads its XAML. It takes no view model, so its
 * bindings depend on a DataContext supplied from outside.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for HosCommentsEditView.xaml
    /// </summary>
    public partial class HosCommentsEditView : BaseView
    {
        #region Construction and Finalization

        public HosCommentsEditView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
