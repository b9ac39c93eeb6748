using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Interfaces
{
	/// <summary>
	/// Interface representing the proxy details
	/// </summary>
	public interface IProxyView : IDialogView, IResizingAwareView, IRegionView, ICloseableView
	{
		/// <summary>
		/// Gets or sets the view model
		/// </summary>
		IProxyViewModel ViewModel { get; set; }
	}
}
