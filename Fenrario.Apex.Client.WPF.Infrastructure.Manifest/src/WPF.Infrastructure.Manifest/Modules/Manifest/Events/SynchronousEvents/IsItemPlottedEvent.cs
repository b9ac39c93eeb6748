/*
 * Synchronous query event: the publisher wraps an entity in the args, and subscribers on the
 * publisher thread may set IsPlotted. The flag can therefore be read as soon as Publish returns,
 * and it stays false if no subscriber sets it.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class IsItemPlottedEventArgs
    {
        public IsItemPlottedEventArgs(object entity)
        {
            Entity = entity;
        }
        public object Entity { get; private set; }
        public bool IsPlotted { get; set; }
    }

    public class IsItemPlottedEvent : SynchronousEvent<IsItemPlottedEventArgs>
    {

    }
}
