/*
 * View contract holding a settable IViewStatusViewModel instance.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IViewStatusView
	{
		IViewStatusViewModel ViewModel { get; set; }
	}
}
