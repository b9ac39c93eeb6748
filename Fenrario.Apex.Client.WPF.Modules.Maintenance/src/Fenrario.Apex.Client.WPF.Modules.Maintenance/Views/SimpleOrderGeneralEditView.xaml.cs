/*
 * Code-behind for a simple order general edit view whose ViewModel property reads and writes the
 * DataContext, so assigning the view model is what feeds the XAML bindings.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Interaction logic for SimpleOrderGeneralEditView.xaml
    /// </summary>
    public partial class SimpleOrderGeneralEditView : IEntityView<SimpleOrder>
    {
        #region Construction

        public SimpleOrderGeneralEditView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Implementation of IEntityView<SimpleOrder>

        ///<summary>
        /// Gets or sets the ViewModel.
        ///</summary>
        public IEntityViewModel<SimpleOrder> ViewModel
        {
            get
            {
                // Reading returns null when the DataContext holds something other than an
                // IEntityViewModel of SimpleOrder.
                return this.DataContext as IEntityViewModel<SimpleOrder>;
            }

            set
            {
                this.DataContext = value;
            }
        }

        #endregion
    }
}
