/*
 * Contract for a resizing-aware, closeable dialog region view that hosts the navigable multi-item
 * entity editor for T through a settable view model.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityEditorView<T> : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        #region Properties
        IEntityEditorViewModel<T> ViewModel
        {
            get; set;
        }
        #endregion
    }
}
