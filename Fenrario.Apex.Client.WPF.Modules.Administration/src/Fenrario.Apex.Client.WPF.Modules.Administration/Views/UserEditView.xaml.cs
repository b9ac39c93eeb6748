/*
 * User editing view with a DevExpress tab control; its view model lives in DataContext and may be
 * given at construction, and callers can reach the tabs or reselect the first one.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for UserEditView.xaml
    /// </summary>
    public partial class UserEditView : BaseEntityView, IEntityView<User>
    {
        public UserEditView()
        {
            InitializeComponent();
        }

        public UserEditView(IEntityViewModel<User> viewModel)
        {
            InitializeComponent();
            // Same as setting ViewModel, and so DataContext, after construction.
            ViewModel = viewModel;
        }

        public IEntityViewModel<User> ViewModel
        {
            get { return this.DataContext as IEntityViewModel<User>; }
            set
            {
                this.DataContext = value;
            }
        }

        public void SelectDefaultTab()
        {
            // Index 0 is only set when tabs exist; on an empty control the selection is left as it
            // is.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }
    }
}
