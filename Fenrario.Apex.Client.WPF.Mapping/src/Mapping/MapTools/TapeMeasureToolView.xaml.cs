/*
 * Code-behind that loads the XAML and gives the view a new TapeMeasureToolViewModel, into which
 * TapeMeasureTool then writes the distance unit.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Mapping.MapTools
{
    /// <summary>
    /// Interaction logic for TapeMeasureToolView.xaml
    /// </summary>
    public partial class TapeMeasureToolView : MapToolView
    {
        public TapeMeasureToolView()
        {
            InitializeComponent();
            ViewModel = new TapeMeasureToolViewModel();
        }
    }
}
