/*
 * An edit view for a business unit's default settings that only builds its markup; the caller must
 * assign the ViewModel, which is stored as the DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for BusinessUnitDefaultSettingsEditView.xaml
    /// </summary>
    public partial class BusinessUnitDefaultSettingsEditView : BaseEntityView, IEntityView<BusinessUnit>, IResizingAwareView
    {
        #region Constructors

        public BusinessUnitDefaultSettingsEditView()
        {
            // No view model is assigned here, so until the caller sets one, bindings resolve
            // against whatever DataContext WPF inherits from the parent element.
            InitializeComponent();
        }

        #endregion

        #region Properties

        public IEntityViewModel<BusinessUnit> ViewModel
        {
            // Yields null if the inherited or assigned DataContext is not a business-unit entity
            // view model.
            get { return DataContext as IEntityViewModel<BusinessUnit>; }
            set { DataContext = value; }
        }

        #endregion 
    }
}
