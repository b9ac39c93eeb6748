using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Class of Strategic Routing Session Edit View
    /// </summary>
    public partial class StrategicRoutingSessionEditContentView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="StrategicRoutingSessionEditContentView" /> class.
        /// </summary>
        public StrategicRoutingSessionEditContentView()
        {
            // The content comes entirely from the XAML. This constructor only loads it.
            this.InitializeComponent();            
        }
    }
}
