namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// The search view, which the Tools menu opens in the workspace.
	/// </summary>
	public interface ISearchView
	{
	}
}
