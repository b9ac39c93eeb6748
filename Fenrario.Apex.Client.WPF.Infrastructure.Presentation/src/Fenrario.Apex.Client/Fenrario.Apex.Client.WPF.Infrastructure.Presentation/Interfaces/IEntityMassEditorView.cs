using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// This interface describes the minimum requirements of a view
    /// that manages the mass editing experience for a given 
    /// entity.
    /// </summary>
    public interface IEntityMassEditorView<T> : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        /// <summary>
        /// Settable, so the view model can be attached after the view is created.
        /// </summary>
        IEntityMassEditorViewModel<T> ViewModel { get; set; }
    }
}
