/*
 * Code-behind for a Region entity view whose ViewModel property is a typed view of the
 * DataContext. Setting it replaces the DataContext, and reading it casts back, giving null for
 * anything other than IEntityViewModel<Region>.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionGeneralSettingsEditView.xaml
    /// </summary>
    public partial class RegionGeneralSettingsEditView : BaseEntityView, IEntityView<Region>
    {
        #region  Construction/Destruction  
        public RegionGeneralSettingsEditView()
        {
            // No view model is supplied here, so bindings stay empty until ViewModel is set or a
            // parent supplies an inherited DataContext.
            InitializeComponent();
        }
        #endregion

        #region  Support Properties  
        public IEntityViewModel<Region> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<Region>;
            }
            set
            {
                //set data context of the view
                DataContext = value;
            }
        }
        #endregion
    }
}
