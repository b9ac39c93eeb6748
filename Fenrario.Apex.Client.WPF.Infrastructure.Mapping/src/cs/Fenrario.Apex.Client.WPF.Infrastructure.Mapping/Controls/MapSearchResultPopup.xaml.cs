/*
 * Wraps a named popup in a user control with open and close calls. Open is passed to
 * ThreadHelper.RunOnUI at Loaded priority, while Close sets IsOpen directly.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls
{
    /// <summary>
    /// Interaction logic for MapSearchResultPopup.xaml
    /// </summary>
    public partial class MapSearchResultPopup : UserControl
    {
        public MapSearchResultPopup()
        {
            InitializeComponent();
        }

        public void Open()
        {
            ThreadHelper.RunOnUI(DispatcherPriority.Loaded,
                () =>
                    {
                        // Resetting to false first makes the following true a real change, so an
                        // already open popup is opened again rather than left as it is.
                        PopupControl.IsOpen = false;
                        PopupControl.IsOpen = true;
                    });
        }

        public void Close()
        {
            PopupControl.IsOpen = false;
        }
    }
}
