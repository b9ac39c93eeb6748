/*
 * Dialog for creating the primary enterprise, bound to an entity view model of
 * ClientSharedPreference. Sizing uses manual mode with fixed default dimensions, and resizing is
 * turned off.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class CreatePrimaryEnterpriseView : PurchasableDialogView, IEntityView<ClientSharedPreference>
    {
        public CreatePrimaryEnterpriseView(IEntityViewModel<ClientSharedPreference> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            IsResizingAllowed = true;
            SizeToContentMode = SizeToContent.Manual;
            DefaultSize = new Size(300.0, 120.0);
            // IsResizingAllowed ends up false; this later assignment replaces the true set above.
            // DefaultSize (300 by 120) and DefaultWidth/DefaultHeight (150 and 330) are all stored
            // for the dialog host to read.
            IsResizingAllowed = false;
            DefaultHeight = 330;
            DefaultWidth = 150;
        }

        public IEntityViewModel<ClientSharedPreference> ViewModel
        {
            get { return DataContext as IEntityViewModel<ClientSharedPreference>; }
            set { DataContext = value; }
        }
    }
}
