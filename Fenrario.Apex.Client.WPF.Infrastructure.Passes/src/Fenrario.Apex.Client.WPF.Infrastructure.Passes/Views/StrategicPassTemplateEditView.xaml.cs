/*
 * Strategic pass template edit view given its view model in the constructor and holding it only in
 * the DataContext, with a 900 by 720 default size.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class StrategicPassTemplateEditView : BaseEntityView, IEntityView<StrategicPassTemplate>
    {

        public StrategicPassTemplateEditView(
            IUnityContainer container,
            IEntityViewModel<StrategicPassTemplate> viewModel)
        {
            // Set before InitializeComponent, so the elements the markup creates inherit this
            // DataContext as they are built.
            ViewModel = viewModel;
            InitializeComponent();
            DefaultSize = new Size(900, 720);
        }

        public IEntityViewModel<StrategicPassTemplate> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<StrategicPassTemplate>;
            }
            set
            {
                DataContext = value;
            }
        }

    }
}
