/*
 * Code-behind for a Carrier entity view that can be built either empty or with a view model. In
 * both cases the ViewModel property is a typed wrapper over the DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for CarrierEditView.xaml
    /// </summary>
    public partial class CarrierEditView : BaseEntityView, IEntityView<Carrier>
    {
        #region Construction and Finalization

        //---------------------------------------------------------------------
        public CarrierEditView()
        {
            // Leaves the DataContext untouched, so the view shows data only once ViewModel is set
            // or a parent supplies one.
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        public CarrierEditView(IEntityViewModel<Carrier> viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent; the bindings already built re-evaluate when the
            // DataContext changes.
            ViewModel = viewModel;
        }

        #endregion

        #region Public methods

        public IEntityViewModel<Carrier> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<Carrier>;
            }
            set
            {
                DataContext = value;
            }
        }
        #endregion
    }
}
