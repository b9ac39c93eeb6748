using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    /// <summary>
    /// Published with the recurring orders that an update found deleted from the system.
    /// </summary>
    public class DeletedRecurringOrderEvent : CompositePresentationEvent<RecurringOrder[]>
    {
    }
}
