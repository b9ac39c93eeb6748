/*
 * Contract for a resizing-aware, closeable dialog region view that hosts the details mass editor
 * for DomainEntity type T through a settable view model.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityDetailsMassEditorView<T> : IDialogView, IResizingAwareView, IRegionView, ICloseableView
        where T : Common.Core.Models.DomainEntity
    {
        #region Properties

        IEntityDetailsMassEditorViewModel<T> ViewModel
        {
            get; set;
        }

        #endregion
    }
}
