namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    using DevExpress.Xpf.Grid;
    using System.Windows;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;

    /// <summary>
    /// Defines the Bing Geocoder Candidate List View
    /// </summary>
    public partial class BingGeocoderCandidateListView : BaseCandidateListView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="BingGeocoderCandidateListView"/> class.
        /// </summary>
        public BingGeocoderCandidateListView()
        {
            this.InitializeComponent();
            // Setup waits for the DataContext because the grid's items source comes from the view
            // model, which does not exist yet at construction.
            this.DataContextChanged += this.OnDataContextChanged;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Handles the data context changed event of the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a Bing view model triggers setup, so ViewModel is non-null inside
            // InitializeControl. A null or other DataContext leaves the grid as it is.
            if (this.DataContext is BingGeocoderCandidateListViewModel)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeControl()
        {
            this.InitializeBaseControl(this.BingCandidatesGridControl);
            this.BingCandidatesGridControl.ItemsSource = this.ViewModel.GeocodeCandidateList;
            this.BingCandidatesGridControl.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            this.BingCandidatesGridControl.Focusable = false;
        }
        #endregion

        #region Implementation of BaseCandidateListView properties
        /// <summary>
        /// Gets or sets a value indicating the XML that defines the layout of the view in the control
        /// </summary>
        protected override string LayoutXML
        {
            get
            {
                // Reads through ViewModel, so this throws NullReferenceException while the
                // DataContext is not a Bing view model.
                return this.ViewModel.ViewSettings.GoogleCandidateViewLayoutXML;
            }
            set
            {
                this.ViewModel.ViewSettings.GoogleCandidateViewLayoutXML = value;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the view model from the DataContext.
        /// </summary>
        public BingGeocoderCandidateListViewModel ViewModel
        {
            get { return this.DataContext as BingGeocoderCandidateListViewModel; }
            set { this.DataContext = value; }
        }
        #endregion
    }
}
