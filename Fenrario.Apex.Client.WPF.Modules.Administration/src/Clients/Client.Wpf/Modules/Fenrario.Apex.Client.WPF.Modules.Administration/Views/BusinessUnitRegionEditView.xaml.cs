/*
 * An edit view for a business-unit region that receives its entity view model through the
 * constructor and stores it as the DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for BusinessUnitRegionEditView.xaml
    /// </summary>
    public partial class BusinessUnitRegionEditView : BaseEntityView, IEntityView<BusinessUnitRegion>, IResizingAwareView
    {
        #region Constructors

        public BusinessUnitRegionEditView(IEntityViewModel<BusinessUnitRegion> viewModel)
        {
            // Here the markup is built first and the model assigned afterwards, so bindings pick
            // up their source only once the DataContext is set.
            InitializeComponent();

            // A null argument leaves the DataContext null, and the getter then returns null.
            ViewModel = viewModel;
        }

        #endregion

        #region Properties

        public IEntityViewModel<BusinessUnitRegion> ViewModel
        {
            get
            {
                // Returns null whenever the DataContext is not a region entity view model.
                return DataContext as IEntityViewModel<BusinessUnitRegion>;
            }

            set
            {
                DataContext = value;
            }
        }

        #endregion 
    }
}
