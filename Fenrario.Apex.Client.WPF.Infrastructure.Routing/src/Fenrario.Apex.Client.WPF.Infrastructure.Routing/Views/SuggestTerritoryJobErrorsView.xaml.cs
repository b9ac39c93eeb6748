/*
 * Code-behind that builds the XAML-defined view and exposes its DataContext, typed as
 * SuggestTerritoryViewModel, through the ViewModel property, as a BaseView that also implements
 * IRegionView.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using DevExpress.Xpf.Grid;

    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

    /// <summary>
    /// Interaction logic for SuggestTerritoryJobErrorsView.xaml
    /// </summary>
    public partial class SuggestTerritoryJobErrorsView : BaseView, IRegionView
    {
        #region constructors

        /// <summary>
        /// Basic Constructor
        /// </summary>
        public SuggestTerritoryJobErrorsView()
        {
            InitializeComponent();
        }
        #endregion

        #region properties

        /// <summary>
        /// ViewModel instance bound to this view
        /// </summary>
        public SuggestTerritoryViewModel ViewModel
        {
            // The as-cast yields null when the DataContext is unset or holds another type, so
            // callers must check for null rather than expect an exception.
            get { return DataContext as SuggestTerritoryViewModel; }
            // Setting this replaces the DataContext itself, so bindings in this view re-evaluate
            // against the new value.
            set { DataContext = value; }
        }

        #endregion
    }
}
