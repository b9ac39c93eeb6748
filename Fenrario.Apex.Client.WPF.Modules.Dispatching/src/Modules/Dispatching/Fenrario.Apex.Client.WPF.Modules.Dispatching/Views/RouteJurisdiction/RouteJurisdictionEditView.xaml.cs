/*
 * Code-behind for the route jurisdiction edit view; it builds the XAML layout, fixes a default
 * size and exposes the data context as a typed entity view model.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using Common.Core.Models;
    using Foundation.Interfaces;
    using Infrastructure.Presentation.Controls;
    using Infrastructure.Presentation.Interfaces;
    using Infrastructure.Presentation.Views;
    using WPF.Infrastructure.Presentation.ViewModels;

    public partial class RouteJurisdictionEditView : BaseEntityView, IEntityView<RouteJurisdiction>, IResizingAwareView, ICloseableView
    {
        public RouteJurisdictionEditView(SingleRegionContext regionContext)
        {
            // Builds the elements declared in the XAML; named controls do not exist until this has
            // run.
            InitializeComponent();
            // Sets the inherited DefaultSize to 290 wide by 395 high, in WPF device-independent
            // units.
            DefaultSize = new Size(290, 395);
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public new IEntityViewModel<RouteJurisdiction> ViewModel
        {
            // Returns null when DataContext is unset or is not an entity view model for
            // RouteJurisdiction.
            get { return DataContext as IEntityViewModel<RouteJurisdiction>; }
            set { DataContext = value; }
        }
    }
}
