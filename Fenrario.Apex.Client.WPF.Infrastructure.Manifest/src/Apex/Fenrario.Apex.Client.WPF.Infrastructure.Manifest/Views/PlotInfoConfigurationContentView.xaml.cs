/*
 * Code-behind that only loads its XAML and exposes ParentView, a UserControl reference that other
 * code can set.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for PlotInfoConfigurationContentView.xaml
    /// </summary>
    public partial class PlotInfoConfigurationContentView
    {
        #region Public Constructors

        public PlotInfoConfigurationContentView()
        {
            InitializeComponent();
        }

        #endregion // Public Constructors

        #region Public Properties

        /// <summary>
        /// Auto-property with no validation; it stays null until it is assigned.
        /// </summary>
        public UserControl ParentView { get; set; }

        #endregion // Public Properties
    }
}
