namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    using DevExpress.Xpf.Editors;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Interaction logic for CascadeScheduleView.xaml
    /// </summary>
    public partial class CascadeScheduleView : BaseDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CascadeScheduleView"/> class.
        /// </summary>
        public CascadeScheduleView(CascadeScheduleViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            // The close command gets this view as its parameter, so calling CloseAction from the
            // view model closes this dialog.
            viewModel.CloseAction = () => viewModel.Close.Execute(this);
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        /// <returns>
        /// The view model.
        /// </returns>
        public CascadeScheduleViewModel ViewModel
        {
            get 
            { 
                return DataContext as CascadeScheduleViewModel;
            }

            set 
            { 
                DataContext = value;
            }
        }

        private void SessionLookupControl_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // This compares references, so setting the same session again is skipped. Null or
            // non-session values are ignored, so the lookup can never clear the selection.
            if (ViewModel.SelectedSession != e.NewValue)
            {
                var session = e.NewValue as RollingRoutingSession;
                if (session != null)
                {
                    ViewModel.SelectedSession = session;
                }
            }
        }
    }
}
