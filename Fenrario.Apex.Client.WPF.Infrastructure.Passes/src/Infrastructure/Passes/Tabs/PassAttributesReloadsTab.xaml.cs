/*
 * Code-behind for a tab built from XAML; its constructor only calls InitializeComponent, which
 * creates the controls declared in the markup.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for PassAttributesReloadsTab.xaml
    /// </summary>
    public partial class PassAttributesReloadsTab
    {
        #region Constructors
        public PassAttributesReloadsTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
