/*
 * Prism event whose payload carries a list of Route entities together with an IDataStore. Both are
 * plain settable properties and stay null unless the publisher sets them.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class ShowRoutesInSubsetViewPayload
    {
        public List<Route> Routes { get; set; }
        public IDataStore SourceDataStore { get; set; }
    }

    public class ShowRoutesInSubsetViewEvent : CompositePresentationEvent<ShowRoutesInSubsetViewPayload>
    {
    }
}
