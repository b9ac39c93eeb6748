namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Marks the view model of a pick list, in whose grids the renderers allow editing.
    /// </summary>
    public interface IPickListViewModel
    {
    }
}
