/*
 * Serves NotificationRecipient data through the shared entity data service, adding a
 * SystemGenerated-equals-false clause to the query filter before the base class runs the
 * retrieval. Retrieve adds the clause only to an existing AND filter. RetrieveResults also creates
 * or wraps the filter, so the clause is always present.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class EventSubscriptionDataService : EntityDataService<NotificationRecipient>
    {
        public EventSubscriptionDataService(IEventAggregator eventAggregator, IQueryService queryService, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger) : base(eventAggregator, queryService, null, container, userMessageService, logger)
        {
        }

        /// <summary>
        /// Implement a custom Retrieve to add a specific filter for only showing recipients that are not system generated
        /// </summary>
        public override List<NotificationRecipient> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // When the filter is not an AND expression, including when it is null, Retrieve passes
            // the options on unchanged.
            var andExp = options.Expression as AndExpression;
            if (andExp != null)
            {
                // The clauses are copied, extended and stored back, so an AND of two clauses
                // becomes three; because the options object is changed in place, each call with
                // the same object appends one more clause.
                var expressions = andExp.Expressions.ToList();
                expressions.Add(new EqualToExpression("SystemGenerated", false));
                andExp.Expressions = expressions.ToArray();
            }
            return base.Retrieve(options, info);
        }

        /// <summary>
        /// Implement a custom RetrievalResults to add a specific filter for only showing recipients that are not system generated
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var andExp = options.Expression as AndExpression;
            if (andExp != null)
            {
                var expressions = andExp.Expressions.ToList();
                expressions.Add(new EqualToExpression("SystemGenerated", false));
                andExp.Expressions = expressions.ToArray();
            }
            else
            {
                // A missing filter becomes an AND holding only the clause; any other non-AND
                // filter becomes the first operand of a new AND beside the clause.
                options.Expression = options.Expression == null ? new AndExpression(new EqualToExpression("SystemGenerated", false)) : new AndExpression(options.Expression, new EqualToExpression("SystemGenerated", false));
            }
            return base.RetrieveResults(options, info);
        }
    }
}
