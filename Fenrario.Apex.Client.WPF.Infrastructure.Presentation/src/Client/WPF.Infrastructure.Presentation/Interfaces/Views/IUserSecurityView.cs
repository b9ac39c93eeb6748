using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// The view of the user security settings, opened in the workspace.
	/// </summary>
	public interface IUserSecurityView : IWorkspaceView
	{
		/// <summary>
		/// Settable, so the view model can be assigned after the view exists.
		/// </summary>
		IUserSecurityViewModel ViewModel { get; set; }
	}
}
