/*
 * Editor view for a detail entity that keeps its detail view model in both the base and the hiding
 * ViewModel property, then initializes from the current entity view.
 */
#region Usings

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class EntityDetailEditorView<T> : EntityEditorView<T>, IEntityDetailEditorView<T>
    {

        #region Construction and Overrides
        public EntityDetailEditorView(IEntityView<T> currentEntityView, IEntityDetailEditorViewModel<T> viewModel)
        {
            // The hiding property below does not set the base one, so both are assigned and refer
            // to the same object.
            base.ViewModel = viewModel;
            ViewModel = viewModel;
            Initialize(currentEntityView);
        }
        #endregion

        #region IEntityDetailEditorView<T> Members
        
        public new IEntityDetailEditorViewModel<T> ViewModel { get; set; }
        
        #endregion
    }
}
