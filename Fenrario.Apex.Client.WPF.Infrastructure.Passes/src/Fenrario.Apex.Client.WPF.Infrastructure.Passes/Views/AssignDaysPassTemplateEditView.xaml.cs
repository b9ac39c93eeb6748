/*
 * Code-behind for the assign-days pass template editor. Its view model is injected through the
 * constructor and becomes the DataContext.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class AssignDaysPassTemplateEditView : BaseEntityView, IEntityView<AssignDaysPassTemplate>
    {

        public AssignDaysPassTemplateEditView(
            IUnityContainer container,
            IEntityViewModel<AssignDaysPassTemplate> viewModel)
        {
            // Set before InitializeComponent, so the DataContext is already in place when the XAML
            // content is built and its bindings start resolving.
            ViewModel = viewModel;
            InitializeComponent();
            // Same 900 by 720 default as the assign-days pass editor.
            DefaultSize = new Size(900, 720);
        }

        public IEntityViewModel<AssignDaysPassTemplate> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<AssignDaysPassTemplate>;
            }
            set
            {
                DataContext = value;
            }
        }

    }
}
