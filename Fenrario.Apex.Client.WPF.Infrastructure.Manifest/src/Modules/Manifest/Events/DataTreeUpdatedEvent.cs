/*
 * Prism composite event whose payload is an untyped object chosen by the publisher.
 */
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class DataTreeUpdatedEvent : CompositePresentationEvent<object>
    {
    }
}
