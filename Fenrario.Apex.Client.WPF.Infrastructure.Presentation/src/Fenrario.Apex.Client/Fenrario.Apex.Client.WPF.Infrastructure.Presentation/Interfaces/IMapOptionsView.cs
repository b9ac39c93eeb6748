using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// An interface for the Map Options view.
	/// </summary>
	public interface IMapOptionsView : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        #region Properties

        /// <summary>
        /// Settable. This view is not generic, unlike the entity editor views in the same
        /// namespace.
        /// </summary>
        IMapOptionsViewModel ViewModel { get; set; }

        #endregion
    }
}
