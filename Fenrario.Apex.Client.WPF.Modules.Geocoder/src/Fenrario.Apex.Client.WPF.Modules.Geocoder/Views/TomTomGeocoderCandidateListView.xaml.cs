/*
 * WPF view that shows TomTom geocode candidates on top of BaseCandidateListView. Its
 * DataContextChanged handler runs the shared base initialization and binds the grid once the
 * DataContext is a TomTomGeocoderCandidateListViewModel. It persists the grid layout in the view
 * model's ViewSettings.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    /// <summary>
    /// Interaction logic for TomTomGeocoderCandidateListView.xaml
    /// </summary>
    public partial class TomTomGeocoderCandidateListView : BaseCandidateListView
    {
        public TomTomGeocoderCandidateListView()
        {
            InitializeComponent();
            // Initialization waits for the DataContext because the base setup and the grid binding
            // both need the view model.
            DataContextChanged += OnDataContextChanged;
        }

        #region Event Handlers
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Other DataContext types are ignored, so the grid is bound only to this view model
            // type.
            if (DataContext is TomTomGeocoderCandidateListViewModel)
            {
                InitializeControl();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Base initialization runs only once, but the three grid settings below run on every
        /// matching DataContext change. A new view model therefore rebinds ItemsSource to its own
        /// candidate list.
        /// </summary>
        private void InitializeControl()
        {
            InitializeBaseControl(TomTomCandidatesGridControl);
            TomTomCandidatesGridControl.ItemsSource = ViewModel.GeocodeCandidateList;
            // Automatic column generation is turned off, so only columns defined for the grid
            // appear.
            TomTomCandidatesGridControl.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            TomTomCandidatesGridControl.Focusable = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes the layout through ViewSettings.GoogleCandidateViewLayoutXML, so this
        /// view restores and saves that property's stored layout.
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
        /// Allows access to the view models members from the view and bindings to the XAML
        /// </summary>
        public TomTomGeocoderCandidateListViewModel ViewModel
        {
            // Returns null when DataContext holds any other type, so callers such as
            // InitializeControl rely on the type check done before them.
            get
            {
                return DataContext as TomTomGeocoderCandidateListViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
        #endregion
    }
}
