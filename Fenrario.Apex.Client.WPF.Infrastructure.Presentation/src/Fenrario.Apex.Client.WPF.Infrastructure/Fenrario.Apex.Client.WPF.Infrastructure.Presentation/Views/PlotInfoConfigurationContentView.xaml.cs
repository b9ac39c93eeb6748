/*
 * Content view for plot info configuration; it only loads its markup and keeps a settable
 * reference to the view that hosts it.
 */
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for PlotInfoConfigurationContentView.xaml
    /// </summary>
    public partial class PlotInfoConfigurationContentView : BaseDialogView
    {
        public PlotInfoConfigurationContentView()
        {
            InitializeComponent();
        }

        public UserControl ParentView { set; get; }
    }
}
