/*
 * Dialog view contract for deleting a region, carrying its view model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for RegionDeleteDialog.
	/// </summary>
	public interface IRegionDeleteView : IDialogView, IResizingAwareView, ICloseableView
	{
		IRegionDeleteViewModel ViewModel { get; set; }
	}
}
