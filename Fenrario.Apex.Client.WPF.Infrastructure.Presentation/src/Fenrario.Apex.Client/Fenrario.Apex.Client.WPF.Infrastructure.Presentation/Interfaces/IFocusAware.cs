/*
 * Contract exposing a settable focused item of T, shared by the list view models.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IFocusAware<T>
    {
        T FocusedItem { get; set; }
    }
}
