using System.Windows.Controls;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for RegionTreeControl.xaml
    /// </summary>
    public partial class RegionTreeControl : UserControl
    {
        public RegionTreeControl()
        {
            // Creates the markup-declared children; named elements cannot be used before this
            // call.
            this.InitializeComponent();
        } //End ctor.
    }
} //End namespace.
