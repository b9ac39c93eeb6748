namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    using Foundation.Interfaces;
    using Infrastructure.Presentation.Interfaces;
    using Infrastructure.Presentation.Views;

    /// <summary>
    /// This is the edit view for a worker alert assignment rule.
    /// </summary>
    public partial class WorkerAlertAssignmentRuleEditView : BaseEntityView, IEntityView<Common.Core.Models.WorkerAlertAssignmentRule>, IResizingAwareView, ICloseableView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkerAlertAssignmentRuleEditView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public WorkerAlertAssignmentRuleEditView(IEntityViewModel<Common.Core.Models.WorkerAlertAssignmentRule> viewModel)
        {
            // The view model is not assigned here; it only becomes reachable through ViewModel
            // once something sets DataContext.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the ViewModel associated with the View.
        /// </summary>
        /// <value>The ViewModel associated with the View.</value>
        public new IEntityViewModel<Common.Core.Models.WorkerAlertAssignmentRule> ViewModel
        {
            // Backed by DataContext. The 'as' cast returns null when DataContext is unset or holds
            // another model type, so callers must check.
            get { return DataContext as IEntityViewModel<Common.Core.Models.WorkerAlertAssignmentRule>; }
            set { DataContext = value; }
        }
    }
}
