/*
 * Code-behind for a tab declared in XAML; the constructor only calls InitializeComponent, so its
 * controls and bindings are defined entirely by the markup.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for PassAttributesTimeWindowsTab.xaml
    /// </summary>
    public partial class PassAttributesTimeWindowsTab
    {
        #region Constructors
        public PassAttributesTimeWindowsTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
