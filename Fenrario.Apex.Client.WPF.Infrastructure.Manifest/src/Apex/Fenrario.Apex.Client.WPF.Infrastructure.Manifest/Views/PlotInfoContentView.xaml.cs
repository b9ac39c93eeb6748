using System;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for PlotInfoContentView.xaml
    /// </summary>
    public partial class PlotInfoContentView : BaseView
    {
        #region Public Constructors

        public PlotInfoContentView()
        {
            InitializeComponent();
        }

        #endregion // Public Constructors

        #region Public Properties

        /// <summary>
        /// Provides an easy way to specify the entity so the proper
        /// plot info configuration information can be retrieved.
        /// </summary>
        public Type EntityType { get; set; }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Replaces whatever PlotInfoStackPanel showed before with the given panel.
        /// </summary>
        public void SetStackPanel(StackPanel stackPanel)
        {
            PlotInfoStackPanel.Content = stackPanel;
        }      

        #endregion // Public Methods
    }
}
