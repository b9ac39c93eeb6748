/*
 * Code-behind for the worker restrictions edit view, a plain UserControl whose constructor only
 * loads its XAML-defined content.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WorkerRestrictionsEditView.xaml
    /// </summary>
    public partial class WorkerRestrictionsEditView : UserControl
    {
        public WorkerRestrictionsEditView()
        {
            this.InitializeComponent();
        }
    }
}
