/*
 * Binds a grid of geocode candidates to the matching view model whenever that model becomes the
 * DataContext, and reads and writes the grid's saved layout through that model's view settings.
 * After the DataContext changes, InitializeControl runs the base setup on the grid, then binds the
 * candidate list and sets its display options.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    public partial class GoogleGeocoderCandidateListView : BaseCandidateListView
    {
        #region Constructors and Deconstructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GoogleGeocoderCandidateListView"/> class.
        /// </summary>
        public GoogleGeocoderCandidateListView()
        {
            this.InitializeComponent();
            // This fires on each DataContext change, so the grid is re-bound whenever a new view
            // model arrives.
            this.DataContextChanged += this.OnDataContextChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Precondition: use this only once DataContext holds the Google view model, because
        /// ViewModel is null before then.
        /// </summary>
        protected override string LayoutXML
        {
            get
            {
                return ViewModel.ViewSettings.GoogleCandidateViewLayoutXML;
            }

            set
            {
                ViewModel.ViewSettings.GoogleCandidateViewLayoutXML = value;
            }
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public GoogleGeocoderCandidateListViewModel ViewModel
        {
            get { return DataContext as GoogleGeocoderCandidateListViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when [data context changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, leaves the grid's current binding unchanged.
            if (this.DataContext is GoogleGeocoderCandidateListViewModel)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeControl()
        {
            this.InitializeBaseControl(this.GoogleCandidatesGridControl);
            this.GoogleCandidatesGridControl.ItemsSource = this.ViewModel.GeocodeCandidateList;
            // With auto-generation off, the grid shows no columns built from the candidate type's
            // properties.
            this.GoogleCandidatesGridControl.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            this.GoogleCandidatesGridControl.Focusable = false;
        }

        #endregion
    }
}
