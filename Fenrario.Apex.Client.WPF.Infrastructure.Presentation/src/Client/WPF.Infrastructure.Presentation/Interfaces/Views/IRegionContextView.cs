using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Describes the structure of the view that will display the <see cref="IRegionContextViewModel"/> interface.
    /// </summary>
    public interface IRegionContextView : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        /// <summary>
        /// Settable, unlike the manager view's ViewModel, so the view model can be attached after
        /// the view is created.
        /// </summary>
        IRegionContextViewModel ViewModel
        {
            get;
            set;
        }
    }
}
