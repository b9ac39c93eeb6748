/*
 * Dialog view contract for moving regions, carrying its view model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for RegionMoveView.
	/// </summary>
	public interface IRegionMoveView : IDialogView, IResizingAwareView, ICloseableView
	{
		IRegionMoveViewModel ViewModel { get; set; }
	}
}
