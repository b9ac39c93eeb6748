using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for SearchResultView.xaml
    /// </summary>
    public partial class SearchResultView : BaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultView" /> class.
        /// </summary>
        public SearchResultView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the result data.
        /// </summary>
        public MapLocalSearchResultData Result
        {
            get
            {
                return this.DataContext as MapLocalSearchResultData;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
