/*
 * Code-behind for a Role entity view that only loads its XAML and exposes the DataContext as a
 * typed ViewModel.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for OMMCardVisibilityPermissionsEditView.xaml
    /// </summary>
    public partial class OMMCardVisibilityPermissionsEditView : BaseEntityView, IEntityView<Role>
    {
        #region Construction and Finalization

        //---------------------------------------------------------------------
        public OMMCardVisibilityPermissionsEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        public IEntityViewModel<Role> ViewModel
        {
            get
            {
                // Returns null when the DataContext is unset or is not an IEntityViewModel<Role>,
                // so callers should check the result before using it.
                return DataContext as IEntityViewModel<Role>;
            }

            set
            {
                // Any object is accepted here; a mismatched type only shows up later, when the
                // getter returns null.
                DataContext = value;
            }
        }

        #endregion
    }
}
