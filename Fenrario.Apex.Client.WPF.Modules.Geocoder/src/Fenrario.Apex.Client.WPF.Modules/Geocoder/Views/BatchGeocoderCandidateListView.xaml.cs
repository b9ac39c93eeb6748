using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    public partial class BatchGeocoderCandidateListView : BaseCandidateListView
    {
        #region Constructors and Deconstructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BatchGeocoderCandidateListView"/> class.
        /// </summary>
        public BatchGeocoderCandidateListView()
        {
            this.InitializeComponent();
            // Grid setup waits for the view model, because ViewModel is null until DataContext
            // holds a BatchGeocoderCandidateListViewModel.
            this.DataContextChanged += this.BatchGeocoderCandidateListView_DataContextChanged;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Valid only while DataContext is a BatchGeocoderCandidateListViewModel. With any other
        /// DataContext, ViewModel is null and both accessors throw.
        /// </summary>
        protected override string LayoutXML
        {
            get
            {
                return ViewModel.ViewSettings.BatchCandidateViewLayoutXML;
            }

            set
            {
                ViewModel.ViewSettings.BatchCandidateViewLayoutXML = value;
            }
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public BatchGeocoderCandidateListViewModel ViewModel
        {
            get { return DataContext as BatchGeocoderCandidateListViewModel; }
            set { DataContext = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Handles the DataContextChanged event of the BatchGeocoderCandidateListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void BatchGeocoderCandidateListView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, is ignored and the grid keeps its earlier
            // ItemsSource. Each new matching view model rebinds the grid.
            if (this.DataContext is BatchGeocoderCandidateListViewModel)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeControl()
        {
            this.InitializeBaseControl(this.BatchCandidatesGridControl);
            this.BatchCandidatesGridControl.ItemsSource = this.ViewModel.GeocodeCandidateList;
            // Columns come only from the XAML definition. None are generated from candidate
            // properties.
            this.BatchCandidatesGridControl.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            this.BatchCandidatesGridControl.Focusable = false;
        }

        #endregion
    }
}
