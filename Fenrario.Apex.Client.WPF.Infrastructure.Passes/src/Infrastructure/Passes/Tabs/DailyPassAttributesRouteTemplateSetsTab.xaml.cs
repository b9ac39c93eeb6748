/*
 * Code-behind for a tab whose content is wholly declared in XAML; constructing it just runs
 * InitializeComponent to build the element tree from that markup.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for DailyPassAttributesRouteTemplateSetsTab.xaml
    /// </summary>
    public partial class DailyPassAttributesRouteTemplateSetsTab
    {
        #region Constructors
        public DailyPassAttributesRouteTemplateSetsTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
