/*
 * Code-behind for the reload options editor that only loads its XAML; unlike its sibling editors
 * it derives from PurchasableView rather than BaseView.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesReloadOptionsEditView.xaml
    /// </summary>
    public partial class PassAttributesReloadOptionsEditView : PurchasableView
    {
		#region Constructors

        public PassAttributesReloadOptionsEditView()
        {
            InitializeComponent();
        }
        
		#endregion
    }
}
