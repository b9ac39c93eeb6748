namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    using System.Windows.Controls;

    using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

    using DevExpress.Xpf.Bars;

    /// <summary>
    /// This is the interface for the button to archive a strategic planning session.
    /// </summary>
    public partial class ArchiveStrategicRoutingSessionButtonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveStrategicRoutingSessionButtonView"/> class.
        /// </summary>
        public ArchiveStrategicRoutingSessionButtonView()
        {
            // Builds the control from its markup before anything else touches it.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the view model associated with this class.
        /// </summary>
        private StrategicRoutingSessionListViewModel ViewModel
        {
            // Yields null, not an exception, while DataContext is unset or holds another type, so
            // callers must check before use.
            get { return this.DataContext as StrategicRoutingSessionListViewModel; }
        }
    }
}
