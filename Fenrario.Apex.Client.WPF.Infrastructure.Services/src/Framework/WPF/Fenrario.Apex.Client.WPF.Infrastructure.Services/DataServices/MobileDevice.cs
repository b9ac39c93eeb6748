/*
 * Narrows every mobile device query that goes through RetrieveResults so that records whose
 * IsTelematicsDisplay flag is true are left out. The filter is joined with AND onto any expression
 * the caller supplied, or becomes the whole expression when there is none, and then the base
 * retrieval runs with the modified options.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Custom data service for Mobile Device queries which filters mobile devices to exclude telematics devices.
    /// </summary>
    public class MobileDeviceDataService : EntityDataService<MobileDevice>
    {
        public MobileDeviceDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger) : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
        }

        /// <summary>
        /// Overrides the retrieve results functionality to add an exclude telematics devices filter to the retrieval expression
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var isTelematicsDisplayExpression = new NotEqualToExpression("IsTelematicsDisplay", true);

            if (options.Expression != null)
            {
                // The AND takes its Type from the caller's options and holds exactly two slots:
                // the caller's expression first, then the telematics filter.
                var combinedExpression = new AndExpression { Expressions = new SimpleExpressionBase[2], Type = options.Type };
                combinedExpression.Expressions[0] = options.Expression;
                combinedExpression.Expressions[1] = isTelematicsDisplayExpression;
                // The caller's RetrievalOptions object is changed in place, so it keeps the
                // combined filter after the call; passing the same options in again wraps one more
                // filter around it.
                options.Expression = combinedExpression;
            }
            else
            {
                // With no caller expression, the telematics filter alone becomes the query.
                options.Expression = isTelematicsDisplayExpression; 
            }
     
            return base.RetrieveResults(options, info);
        }
    }
}
