/*
 * Hosts a region selector tree supplied by its owner inside the treeControl element and gives that
 * element keyboard focus once loaded.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class RegionLookupContentView
    {
        #region Constructors

        public RegionLookupContentView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces whatever treeControl held before. RegionLookupView calls this from its
        /// constructor with its selector control.
        /// </summary>
        public void SetTreeControl(SingleRegionSelectorControl regionTreeControl)
        {
            treeControl.Content = regionTreeControl;
        }

        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            treeControl.Focus();
        }
    }
}
