/*
 * View contract exposing a settable page navigator view model.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IPageNavigatorView
    {
        IPageNavigatorViewModel ViewModel { get; set; }
    }
}
