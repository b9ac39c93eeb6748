using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// This class goes over the DomainEntityRendererViewModel class with specified Entity type - RoutingSession
    /// </summary>
    public class RoutingSessionRendererViewModel : DomainEntityRendererViewModel<RoutingSession>
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="container">Being injected for unity container object</param>
        /// <param name="eventAggregator">Being injected for event aggregator object</param>
        /// <param name="userMessageService">Being injected for resolving IUserMessageService service</param>
        public RoutingSessionRendererViewModel(IUnityContainer container, IEventAggregator eventAggregator, IUserMessageService userMessageService)
            : base(container, eventAggregator, userMessageService)
        {
        }

        /// <summary>
        /// Launches the appropriate edit dialog by item's type (StrategicRoutingSession or DailyRoutingSession).
        /// </summary>
        protected override void EditItemExecute(object o)
        {
            // The cast passes the concrete subtype, not RoutingSession, to EditEntity, so each
            // kind of session opens its own edit dialog.
            if (Entity is StrategicRoutingSession)
            {
                EditEntity((StrategicRoutingSession)Entity);
            }
            else
            {
                // Any entity that is not a StrategicRoutingSession takes this branch.
                EditEntity((DailyRoutingSession)Entity);
            }
        }
    }
}
