/*
 * Edit view for a CreateTerritoriesPassTemplate that receives its view model by constructor
 * injection, opening at a default size of 800 by 620.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class CreateTerritoriesPassTemplateEditView : BaseEntityView, IEntityView<CreateTerritoriesPassTemplate>
    {
        public CreateTerritoriesPassTemplateEditView(IUnityContainer container, IEntityViewModel<CreateTerritoriesPassTemplate> viewModel)
        {
            // DataContext is assigned before InitializeComponent, so the XAML bindings resolve
            // against the view model as soon as the controls are built.
            ViewModel = viewModel;

            InitializeComponent();
            DefaultSize = new Size(800, 620);
        }

        public IEntityViewModel<CreateTerritoriesPassTemplate> ViewModel
        {
            get => DataContext as IEntityViewModel<CreateTerritoriesPassTemplate>;
            set => DataContext = value;
        }
    }
}
