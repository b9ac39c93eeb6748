using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    /// <summary>
    /// Interaction logic for POIGeocoderCandidateListView.xaml
    /// </summary>
    public partial class POIGeocoderCandidateListView : BaseCandidateListView
    {
        #region Constructors and Deconstructors

        /// <summary>
        /// Initializes a new instance of the <see cref="POIGeocoderCandidateListView"/> class.
        /// </summary>
        public POIGeocoderCandidateListView()
        {
            this.InitializeComponent();
            // ViewModel is null until a POIGeocoderCandidateListViewModel becomes the DataContext,
            // so the grid is set up from this handler.
            this.DataContextChanged += this.POIGeocoderCandidateListView_DataContextChanged;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes POICandidateViewLayoutXML in ViewSettings. A DataContext of any other
        /// type makes ViewModel null, and these accessors then throw.
        /// </summary>
        protected override string LayoutXML
        {
            get
            {
                return ViewModel.ViewSettings.POICandidateViewLayoutXML;
            }

            set
            {
                ViewModel.ViewSettings.POICandidateViewLayoutXML = value;
            }
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public POIGeocoderCandidateListViewModel ViewModel
        {
            get { return DataContext as POIGeocoderCandidateListViewModel; }
            set { DataContext = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Handles the DataContextChanged event of the POIGeocoderCandidateListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void POIGeocoderCandidateListView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Null or other DataContext values are ignored and the previous binding stays. Each
            // matching view model runs InitializeControl again.
            if (this.DataContext is POIGeocoderCandidateListViewModel)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeControl()
        {
            this.InitializeBaseControl(this.POICandidatesGridControl);
            this.POICandidatesGridControl.ItemsSource = this.ViewModel.GeocodeCandidateList;
            this.POICandidatesGridControl.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            // The grid itself does not take keyboard focus.
            this.POICandidatesGridControl.Focusable = false;
        }

        #endregion
    }
}
