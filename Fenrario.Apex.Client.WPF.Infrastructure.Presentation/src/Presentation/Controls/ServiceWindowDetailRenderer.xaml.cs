/*
 * Code-behind for a XAML user control that shows one ServiceWindowDetail; ServiceWindowsRenderer
 * creates one for each window and sets the window as its DataContext.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public partial class ServiceWindowDetailRenderer : UserControl, IServiceWindowDetailRenderer
    {
        #region Constructors

        public ServiceWindowDetailRenderer()
        {
            InitializeComponent();
        }

        #endregion
    }
}
