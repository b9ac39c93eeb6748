namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTemplates
{
    /// <summary>
    /// The row templates that AlertGridExplorerDetailView's row template selector looks up by key.
    /// </summary>
    public partial class AlertGridRowTemplates
    {
        /// <summary>
        /// Loads the templates declared in the XAML part of this class.
        /// </summary>
        public AlertGridRowTemplates()
        {
            InitializeComponent();
        }
    }
}
