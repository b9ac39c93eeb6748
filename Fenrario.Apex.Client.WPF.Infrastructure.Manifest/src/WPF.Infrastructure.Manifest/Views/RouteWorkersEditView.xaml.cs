/*
 * Code-behind for a route workers edit view; it loads its XAML and exposes its DataContext as a
 * typed route view model through IEntityView<Route>.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for RouteWorkersEditView.xaml
    /// </summary>
    public partial class RouteWorkersEditView : BaseEntityView, IEntityView<Route>, IResizingAwareView, ICloseableView
    {
        public RouteWorkersEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<Route> ViewModel
        {
            // Reads back null when the DataContext is not an IEntityViewModel<Route>, including
            // when it was inherited from a parent element.
            get
            {
                return DataContext as IEntityViewModel<Route>;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
