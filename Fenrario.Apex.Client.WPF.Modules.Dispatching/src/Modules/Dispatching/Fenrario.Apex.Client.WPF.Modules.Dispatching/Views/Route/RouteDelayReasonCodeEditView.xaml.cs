/*
 * Code-behind for the route delay reason code edit view; it builds the XAML layout and exposes the
 * data context as a typed entity view model.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    using System.Windows;
    using Foundation.Interfaces;
    using Infrastructure.Presentation.Interfaces;
    using Infrastructure.Presentation.Views;
    using WPF.Infrastructure.Presentation.ViewModels;
    using Common.Core.Models;

    /// <summary>
    /// Interaction logic for RouteDelayReasonCodeEditView.xaml
    /// </summary>
    public partial class RouteDelayReasonCodeEditView : BaseEntityView, IEntityView<RouteDelayReasonCode>, IResizingAwareView, ICloseableView
    {
        public RouteDelayReasonCodeEditView()
        {
            // Builds the elements declared in the XAML; named controls do not exist until this has
            // run.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Hides the base ViewModel with the `new` modifier. The getter's `as` cast returns null
        /// instead of throwing when DataContext holds another type.
        /// </summary>
        public new IEntityViewModel<RouteDelayReasonCode> ViewModel
        {
            get { return DataContext as IEntityViewModel<RouteDelayReasonCode>; }
            set { DataContext = value; }
        }
        #endregion
    }
}
