using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    /// <summary>
    /// Occurs when something is requesting to fit a collection of 
    /// entities into a map that is not yet active.  If more than one
    /// existing map is active, a context menu should prompt the user
    /// to choose the destination map.
    /// </summary>
    public class PreviewRequestFitOnMapEvent : CompositePresentationEvent<IEnumerable<DomainEntity>>
    {

    }
}
