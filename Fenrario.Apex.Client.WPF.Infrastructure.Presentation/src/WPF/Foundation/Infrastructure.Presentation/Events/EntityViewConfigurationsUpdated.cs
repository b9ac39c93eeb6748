/*
 * A Prism event with an untyped payload. T only makes each closed type a separate event.
 */
using Microsoft.Practices.Prism.Events;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
    public class EntityViewConfigurationsUpdated<T> : CompositePresentationEvent<Object>
    {
    }
}
