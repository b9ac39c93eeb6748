/*
 * Holds display state for a territory map group: whether the route summary view is shown, which
 * starts hidden, and a selection manager created for each instance.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class TerritoryMapGroupViewModel : BaseViewModel
    {
        #region Private Fields

        private bool _showRouteSummaryView;

        #endregion

        #region Constructor

        public TerritoryMapGroupViewModel()
        {
            ShowRouteSummaryView = false;
            // The public setter allows this manager to be replaced after construction.
            SelectionManager = new ManifestSelectionManager();
        }

        #endregion

        #region Public Properties

        public bool ShowRouteSummaryView
        {
            get { return _showRouteSummaryView; }
            set
            {
                if (_showRouteSummaryView != value)
                {
                    _showRouteSummaryView = value;
                    // PropertyChanged fires only on an actual change, so reassigning the same
                    // value raises nothing.
                    OnPropertyChanged("ShowRouteSummaryView");
                }
            }
        }

        public ManifestSelectionManager SelectionManager { get; set; }

        #endregion
    }
}
