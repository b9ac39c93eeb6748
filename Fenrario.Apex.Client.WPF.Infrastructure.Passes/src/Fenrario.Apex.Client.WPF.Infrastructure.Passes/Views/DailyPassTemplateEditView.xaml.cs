/*
 * Edit view for a DailyPassTemplate whose injected view model becomes DataContext before the XAML
 * loads. The view opens at a default size of 900 by 720.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class DailyPassTemplateEditView : BaseEntityView, IEntityView<DailyPassTemplate>
    {
        public DailyPassTemplateEditView(IUnityContainer container, IEntityViewModel<DailyPassTemplate> viewModel) 
        {
            // Assigning before InitializeComponent means the XAML bindings find the view model
            // already in place.
            ViewModel = viewModel;

            InitializeComponent();
            DefaultSize = new Size(900, 720);
        }

        public IEntityViewModel<DailyPassTemplate> ViewModel
        {
            get => DataContext as IEntityViewModel<DailyPassTemplate>;
            set => DataContext = value;
        } 
    }
}
