/*
 * View contract holding a settable IMapOptionsLayoutViewModel, declared in the Views.MapOptions
 * namespace.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions
{
    public interface IMapOptionsLayoutView
    {
        IMapOptionsLayoutViewModel ViewModel { get; set; }
    }
}
