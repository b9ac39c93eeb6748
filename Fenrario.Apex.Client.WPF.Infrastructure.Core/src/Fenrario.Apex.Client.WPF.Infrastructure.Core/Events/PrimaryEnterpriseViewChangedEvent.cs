/*
 * Prism aggregator event whose payload is a single PrimaryEnterpriseView instance.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class PrimaryEnterpriseViewChangedEvent : CompositePresentationEvent<PrimaryEnterpriseView>
  {
  }
}
