/*
 * Code-behind for a XAML-defined tab; the constructor runs InitializeComponent and nothing else,
 * so any change to the tab belongs in its markup.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for PassAttributesMultiDayRoutingTab.xaml
    /// </summary>
    public partial class PassAttributesMultiDayRoutingTab
    {
        #region Constructors
        public PassAttributesMultiDayRoutingTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
