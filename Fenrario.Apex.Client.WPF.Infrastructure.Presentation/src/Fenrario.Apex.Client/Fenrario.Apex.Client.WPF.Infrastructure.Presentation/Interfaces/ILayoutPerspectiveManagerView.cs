/*
 * View contract exposing a get-only layout perspective manager view model from the Core
 * interfaces.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface ILayoutPerspectiveManagerView
    {
        Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.ILayoutPerspectiveManagerViewModel ViewModel { get; }
    }
}
