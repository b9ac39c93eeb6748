/*
 * Minimal view contract holding a settable mass editor view model, without the dialog, region or
 * closeable interfaces that the other view contracts inherit.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityMassEditView<T>
    {
        #region Properties

        IEntityMassEditorViewModel<T> ViewModel { get; set; }

        #endregion
    }
}
