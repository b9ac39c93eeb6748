/*
 * Provides the general edit panel of a Route, which is bound to its view model through the
 * DataContext. Before the pass combo box opens its popup, the panel asks the RouteViewModel to
 * reload the passes for the current session.
 */
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for RouteGeneralEditView.xaml
    /// </summary>
    public partial class RouteGeneralEditView : BaseEntityView, IEntityView<Route>, ICloseableView
    {
        /// <summary>
        /// Initializes a new instance of the RouteGeneralEditView class.
        /// </summary>
        public RouteGeneralEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The reload runs on every popup opening, so the list reflects the session selected at
        /// that moment.
        /// </summary>
        private void PassComboBoxEdit_PopupOpening(object sender, OpenPopupEventArgs e)
        {
            ((this.ViewModel as RouteViewModel)).UpdatePassesForCurrentSession();
        }
        /// <summary>
        /// Gets or sets the View's ViewModel.
        /// </summary>
        public IEntityViewModel<Route> ViewModel
        {
            // Reading returns null when the DataContext is not an IEntityViewModel<Route>; setting
            // replaces the DataContext.
            get { return this.DataContext as IEntityViewModel<Route>; }
            set { this.DataContext = value; }
        }
    }
}
