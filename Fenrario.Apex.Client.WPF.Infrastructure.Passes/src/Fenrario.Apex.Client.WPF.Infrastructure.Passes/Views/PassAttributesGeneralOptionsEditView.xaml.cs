/*
 * Code-behind for the general options editor; apart from loading its XAML it adds no code to the
 * base view.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesGeneralOptionsEditView.xaml
    /// </summary>
    public partial class PassAttributesGeneralOptionsEditView : BaseView
    {
        #region Constructors
		
        public PassAttributesGeneralOptionsEditView()
        {
            InitializeComponent();            
        }
        
		#endregion
    }
}
