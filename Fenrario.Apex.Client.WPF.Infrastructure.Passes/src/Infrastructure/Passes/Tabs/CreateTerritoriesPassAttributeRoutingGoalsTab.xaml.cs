/*
 * Code-behind for a XAML-defined tab: the constructor only calls InitializeComponent, which loads
 * the companion markup, so layout and bindings are all declared there.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for CreateTerritoriesPassAttributeRoutingGoalsTab.xaml
    /// </summary>
    public partial class CreateTerritoriesPassAttributeRoutingGoalsTab
    {
        #region Constructors
        public CreateTerritoriesPassAttributeRoutingGoalsTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
