/*
 * Contract for a resizing-aware, closeable dialog region view that hosts a single detail entity
 * editor for T through a settable view model.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityDetailEditorView<T> : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        #region Properties
        IEntityDetailEditorViewModel<T> ViewModel
        {
            get; set;
        }
        #endregion
    }
}
