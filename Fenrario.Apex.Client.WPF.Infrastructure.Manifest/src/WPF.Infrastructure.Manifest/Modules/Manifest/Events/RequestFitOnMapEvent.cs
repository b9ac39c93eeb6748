/*
 * Prism event whose payload is a sequence of DomainEntity objects and nothing more.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class RequestFitOnMapEvent : CompositePresentationEvent<IEnumerable<DomainEntity>>
    {
    }
}
