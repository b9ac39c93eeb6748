/*
 * Code-behind for a tab defined in XAML; the constructor only builds the markup's elements through
 * InitializeComponent and adds no behaviour.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for PassAttributesGeneralTab.xaml
    /// </summary>
    public partial class PassAttributesGeneralTab
    {
        #region Constructors
        public PassAttributesGeneralTab()
        {
            InitializeComponent();
        }
        #endregion
    }
}
