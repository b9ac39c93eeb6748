/*
 * Code-behind for the stop cancel reason code edit view; it builds the XAML layout and exposes the
 * data context as a typed entity view model.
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
    /// Interaction logic for StopCancelReasonCodeEditView.xaml
    /// </summary>
    public partial class StopCancelReasonCodeEditView : BaseEntityView, IEntityView<StopCancelReasonCode>, IResizingAwareView, ICloseableView
    {
        public StopCancelReasonCodeEditView()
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
        public new IEntityViewModel<StopCancelReasonCode> ViewModel
        {
            get { return DataContext as IEntityViewModel<StopCancelReasonCode>; }
            set { DataContext = value; }
        }
        #endregion
    }
}
