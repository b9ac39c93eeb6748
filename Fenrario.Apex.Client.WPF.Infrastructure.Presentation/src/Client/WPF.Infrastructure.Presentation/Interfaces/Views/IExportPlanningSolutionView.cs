using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// The workspace view that exports the planning solution of a strategic session or of territories.
	/// </summary>
	public interface IExportPlanningSolutionView : IWorkspaceView
	{
	}
}
