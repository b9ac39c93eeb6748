namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    /// <summary>
    /// Interaction logic for SuggestTerritoryOptionsView.xaml
    /// </summary>
    public partial class SuggestTerritoryOptionsView : BaseView
    {
        #region constructors

        /// <summary>
        /// Basic Constructor
        /// </summary>
        public SuggestTerritoryOptionsView()
        {
            // Loads the XAML markup; this view needs no code-behind setup beyond it.
            InitializeComponent();
        }
        #endregion
    }
}
