using System.Windows.Controls;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for RegionSelectorControl.xaml
    /// </summary>
    public partial class RegionSelectorControl : UserControl
    {
        public RegionSelectorControl()
        {
            // Builds the elements declared in this partial class's markup before anything else
            // touches them.
            this.InitializeComponent();
        } //End ctor.
    }
} //End namespace.
