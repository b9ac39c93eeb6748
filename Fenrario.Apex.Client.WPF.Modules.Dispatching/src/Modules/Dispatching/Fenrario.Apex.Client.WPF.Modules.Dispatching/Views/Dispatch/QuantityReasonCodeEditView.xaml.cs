/*
 * Code-behind for the quantity reason code edit view; it builds the XAML layout and exposes the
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
    /// Interaction logic for QuantityReasonCodeEditView.xaml
    /// </summary>
    public partial class QuantityReasonCodeEditView : BaseEntityView, IEntityView<QuantityReasonCode>, IResizingAwareView, ICloseableView
    {
        public QuantityReasonCodeEditView(IEntityViewModel<QuantityReasonCode> viewModel)
        {
            // Builds the elements declared in the XAML; named controls do not exist until this has
            // run.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The setter writes DataContext directly, so XAML bindings resolve against the assigned
        /// view model, and the getter returns null if DataContext holds any other type.
        /// </summary>
        public new IEntityViewModel<QuantityReasonCode> ViewModel
        {
            get { return DataContext as IEntityViewModel<QuantityReasonCode>; }
            set { DataContext = value; }
        }
        #endregion
    }
}
