namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

    using IUserMessageService = Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService;

    /// <summary>
    /// Overrides default EntityDataService to add email sender status verification. 
    /// </summary>
    public class EmailSenderDataService : EntityDataService<EmailSender>
    {
        /// <summary>
        /// The session information used to identify the current users session.
        /// </summary>
        private readonly SessionHeader _sessionHeader;

        private readonly IUnityContainer _container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="EmailSenderDataService"/> class.
        /// </summary>
        public EmailSenderDataService(
            IEventAggregator eventAggregator,
            IQueryService queryService,
            SingleRegionContext regionContext,
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger logger,
            UserSession userSession)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _container = container;
            // The header is built once, so every request from this instance uses the session that
            // was current at construction.
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
        }

        /// <summary>
        /// Updates the Email Sender verification and DKIM status, then retrieves the Email Senders.
        /// </summary>
        /// <returns>List of <cref>EmailSender</cref></returns>
        public override List<EmailSender> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Resolved on each call rather than injected.
            IRoutingService routingService = _container.Resolve<IRoutingService>();
            var request = new UpdateEmailSenderVerificationStatusRequest
                              {
                                  regionContext = RegionContext,
                                  SessionHeader = _sessionHeader
                              };
            
            // Both status updates run before base.Retrieve so that the returned senders reflect
            // the refreshed verification and DKIM status. Neither call is guarded, so an exception
            // from either one leaves Retrieve before any retrieval.
            routingService.UpdateEmailSenderVerificationStatus(request);
            var dkimRequest = new UpdateEmailSenderDkimStatusRequest
            {
                regionContext = RegionContext,
                SessionHeader = _sessionHeader
            };

            routingService.UpdateEmailSenderDkimStatus(dkimRequest);

            return base.Retrieve(options, info);
        }
    }
}
