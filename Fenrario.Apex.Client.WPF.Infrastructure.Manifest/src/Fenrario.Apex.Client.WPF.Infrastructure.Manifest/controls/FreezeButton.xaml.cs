/*
 * Defines a CheckBox subclass whose look comes from its companion XAML.
 */
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public partial class FreezeButton : CheckBox
    {
        public FreezeButton()
        {
            InitializeComponent();
        }
    }
}
