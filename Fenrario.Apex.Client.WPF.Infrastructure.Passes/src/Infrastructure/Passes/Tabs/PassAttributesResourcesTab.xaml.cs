/*
 * Code-behind for a XAML tab; the constructor reads the design-mode flag and then calls
 * InitializeComponent to load the elements declared in the markup.
 */
using System.ComponentModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
    /// <summary>
    /// Interaction logic for PassAttributesResourcesTab.xaml
    /// </summary>
    public partial class PassAttributesResourcesTab
    {
        #region Constructors
        public PassAttributesResourcesTab()
        {
            var isInDesignMode = DesignerProperties.GetIsInDesignMode(this);

            InitializeComponent();
        }
        #endregion
    }
}
