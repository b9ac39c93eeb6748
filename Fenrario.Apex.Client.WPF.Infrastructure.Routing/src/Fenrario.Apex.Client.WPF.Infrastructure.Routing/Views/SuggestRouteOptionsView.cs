namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    /// <summary>
    /// The suggest route options view.
    /// </summary>
    public partial class SuggestRouteOptionsView : BaseView
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestRouteOptionsView"/> class.
        /// </summary>
        public SuggestRouteOptionsView()
        {
            // Loads this view's XAML markup; elements named in the markup stay null until this
            // call returns.
            this.InitializeComponent();
        }

        #endregion
    }
}
