/*
 * Synchronous event carrying a sequence of DomainEntity objects, delivered on the publisher
 * thread.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class RequestRemoveFromMapEvent : SynchronousEvent<IEnumerable<DomainEntity>>
    {
    }
}
