namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    #region Namespaces
    using DevExpress.Xpf.Grid;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;    
    #endregion
    
    /// <summary>
    /// Custom renderer for the Order rows on a grid cell representing RouteId in SOD.
    /// </summary>
    public partial class DailyOrderContainerRouteIdRenderer : IOrderContainerRouteIDRenderer
    {
        #region methods
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyOrderContainerRouteIdRenderer"/> class.
        /// </summary>
        public DailyOrderContainerRouteIdRenderer()
        {
            // Loads the XAML content; it must run before any named element of the renderer is
            // used.
            this.InitializeComponent();
        }
        #endregion
    }
}
