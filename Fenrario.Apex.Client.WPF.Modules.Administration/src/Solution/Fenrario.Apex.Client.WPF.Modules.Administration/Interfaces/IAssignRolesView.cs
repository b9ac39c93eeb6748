/*
 * Dialog view contract for assigning roles, carrying its view model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for AssignRolesView.
	/// </summary>
	public interface IAssignRolesView : IDialogView, IResizingAwareView, ICloseableView
	{
		IAssignRolesViewModel ViewModel { get; set; }
	}
}
