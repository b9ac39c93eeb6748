/*
 * Code-behind for the parameter group editor of a ResourceExceptionRuleEx, whose ViewModel
 * property is a typed alias for DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    /// <summary>
    /// Interaction logic for ResourceExceptionRuleExParameterGroupEditView.xaml
    /// </summary>
    public partial class ResourceExceptionRuleExParameterGroupEditView : IEntityView<ResourceExceptionRuleEx>, IResizingAwareView
    {
        public ResourceExceptionRuleExParameterGroupEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<ResourceExceptionRuleEx> ViewModel
        {
            // Reads null until a matching view model has been assigned through the setter or
            // directly to DataContext.
            get { return DataContext as IEntityViewModel<ResourceExceptionRuleEx>; }
            set { DataContext = value; }
        }
    }
}
