/*
 * Prism event that hands subscribers a GeneralOptionsSettings object as its payload.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class GeneralOptionsChangedEvent : CompositePresentationEvent<GeneralOptionsSettings>
  {

  }
}
