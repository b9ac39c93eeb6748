namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    #region Namespaces
    using System.Windows;
    using System.Windows.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    #endregion

    /// <summary>
    /// Custom renderer for the alert flags of an object on a grid
    /// </summary>
    public partial class AlertFlagsRenderer : UserControl, IAlertFlagsRenderer
    {
        #region methods
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertFlagsRenderer"/> class.
        /// </summary>
        public AlertFlagsRenderer()
        {
            // Loads the XAML content; it must run before any named element is used.
            this.InitializeComponent();
        }

        #endregion
    }
}
