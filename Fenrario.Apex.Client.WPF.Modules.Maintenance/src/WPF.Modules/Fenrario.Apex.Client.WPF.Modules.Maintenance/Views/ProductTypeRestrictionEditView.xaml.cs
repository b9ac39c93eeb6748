/*
 * Code-behind for a plain UserControl whose constructor only loads its XAML markup; it holds no
 * logic of its own.
 */
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ProductTypeRestrictionEditView.xaml
    /// </summary>
    public partial class ProductTypeRestrictionEditView : UserControl
    {
        public ProductTypeRestrictionEditView()
        {
            InitializeComponent();
        }
    }
}
