namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTemplates
{
    /// <summary>
    /// The row templates that CanceledStopExplorerDetailView's row template selector looks up by key.
    /// </summary>
    public partial class CanceledStopGridRowTemplates
    {
        public CanceledStopGridRowTemplates()
        {
            InitializeComponent();
        }
    }
}
