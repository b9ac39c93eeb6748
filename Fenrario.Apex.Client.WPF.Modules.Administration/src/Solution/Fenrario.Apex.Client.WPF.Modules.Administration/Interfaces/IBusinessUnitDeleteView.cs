/*
 * Dialog view contract for deleting a business unit, carrying its view model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for BusinessUnitDeleteDialog.
	/// </summary>
	public interface IBusinessUnitDeleteView : IDialogView, IResizingAwareView, ICloseableView
	{
		IBusinessUnitDeleteViewModel ViewModel { get; set; }
	}
}
