/*
 * Code-behind for a XAML tab; its sole constructor calls InitializeComponent, so every control and
 * binding shown on the tab comes from the markup.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for DailyPassAttributesRoutingGoalsTab.xaml
    /// </summary>
    public partial class DailyPassAttributesRoutingGoalsTab
    {
        #region Constructors
        public DailyPassAttributesRoutingGoalsTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
