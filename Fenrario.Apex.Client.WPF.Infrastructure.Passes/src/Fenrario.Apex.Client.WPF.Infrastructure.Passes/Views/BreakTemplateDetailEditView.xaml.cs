/*
 * Code-behind for editing a break template: loads its XAML and exposes DataContext as a typed
 * entity view model.
 */
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class BreakTemplateDetailEditView : BaseEntityView, IEntityView<BreakTemplate>
    {
        public BreakTemplateDetailEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<BreakTemplate> ViewModel
        {
            get
            {
                // Null when DataContext is unset or of another type.
                return DataContext as IEntityViewModel<BreakTemplate>;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
