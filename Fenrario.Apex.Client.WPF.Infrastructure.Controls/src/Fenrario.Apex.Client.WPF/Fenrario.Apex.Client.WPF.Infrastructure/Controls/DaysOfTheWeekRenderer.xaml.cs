/*
 * Code-behind for a user control that only loads its XAML and presents itself as an
 * IDaysOfTheWeekRenderer.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class DaysOfTheWeekRenderer : UserControl, IDaysOfTheWeekRenderer
    {
        public DaysOfTheWeekRenderer()
        {
            InitializeComponent();
        }
    }
}
