using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    /// <summary>
    /// Published with the data tree nodes of the recurring orders that an update changed.
    /// </summary>
    public class RecurringOrderUpdatedEvent : CompositePresentationEvent<List<IDataTreeNode>>
    {
    }
}
