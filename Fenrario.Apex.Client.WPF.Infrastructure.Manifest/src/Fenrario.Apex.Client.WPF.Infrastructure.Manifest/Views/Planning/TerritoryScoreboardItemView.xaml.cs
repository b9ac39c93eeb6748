namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;

    /// <summary>
    /// Interaction logic for TerritoryScoreboardItemView.xaml
    /// </summary>
    public partial class TerritoryScoreboardItemView : BaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TerritoryScoreboardItemView" /> class.
        /// </summary>
        public TerritoryScoreboardItemView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public TerritoryScoreboardItemViewModel ViewModel
        {
            get
            {
                // Returns null whenever the DataContext is not a TerritoryScoreboardItemViewModel,
                // which includes a DataContext inherited from a parent of another type.
                return this.DataContext as TerritoryScoreboardItemViewModel;
            }

            set
            {
                this.DataContext = value;
            }
        }
    }
}
