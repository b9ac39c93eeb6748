/*
 * Code-behind for a XAML-defined tab; building it only runs InitializeComponent, which creates the
 * element tree described in the accompanying markup file.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for StrategicPassAttributesRoutingGoalsTab.xaml
    /// </summary>
    public partial class StrategicPassAttributesRoutingGoalsTab
    {
        #region Constructors
        public StrategicPassAttributesRoutingGoalsTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
