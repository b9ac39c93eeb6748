/*
 * Code-behind for the order cancel reason code edit view; it builds the XAML layout and exposes
 * the data context as a typed entity view model.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    using System.Windows;
    using Common.Core.Models;
    using Foundation.Interfaces;
    using Infrastructure.Presentation.Interfaces;
    using Infrastructure.Presentation.Views;
    using WPF.Infrastructure.Presentation.ViewModels;

    /// <summary>
    /// Interaction logic for OrderCancelReasonCodeEditView.xaml
    /// </summary>
    public partial class OrderCancelReasonCodeEditView : BaseEntityView, IEntityView<OrderCancelReasonCode>, IResizingAwareView, ICloseableView
    {
        public OrderCancelReasonCodeEditView()
        {
            // Builds the elements declared in the XAML; named controls do not exist until this has
            // run.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Hides the base ViewModel instead of overriding it, so a caller holding a base-typed
        /// reference reaches the base member; the getter returns null when DataContext is unset or
        /// holds another type.
        /// </summary>
        public new IEntityViewModel<OrderCancelReasonCode> ViewModel
        {
            get { return DataContext as IEntityViewModel<OrderCancelReasonCode>; }
            set { DataContext = value; }
        }
        #endregion
    }
}
