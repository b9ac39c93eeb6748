/*
 * Code-behind for an address editing view. Its ViewModel property reads and writes DataContext,
 * and the getter returns null when the bound context is not an IAddressViewModel.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for AddressEditView.xaml
    /// </summary>
    public partial class AddressEditView : BaseEntityView
    {
        public AddressEditView()
        {
            InitializeComponent();
        }

        public IAddressViewModel ViewModel
        {
            get { return DataContext as IAddressViewModel; }
            set { DataContext = value; }
        }
    }
}
