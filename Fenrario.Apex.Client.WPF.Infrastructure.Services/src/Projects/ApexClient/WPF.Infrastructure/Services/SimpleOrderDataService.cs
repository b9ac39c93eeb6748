/*
 * Serves SimpleOrder entities as a data service while delegating retrieval and saving to the
 * injected order data service. The constructor keeps that service as the concrete
 * OrderDataService. RetrieveResults passes its arguments through unchanged. Save hands the items
 * to SaveOrder as Orders and converts each returned Order back to SimpleOrder.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class SimpleOrderDataService : EntityDataService<SimpleOrder> 
    {
        private readonly OrderDataService _orderDataService;

        public SimpleOrderDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger, IEntityDataService<Order> orderDataService)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            // The concrete type is kept because SaveOrder is called below and is not part of
            // IEntityDataService.
            _orderDataService = orderDataService as OrderDataService;
        }

        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            return _orderDataService.RetrieveResults(options, info);
        }

        protected override List<SimpleOrder> Save(List<SimpleOrder> items, PropertyOptions savePropertyOptions = null)
        {
            // ToList<Order> only upcasts the SimpleOrder items; nothing is copied or converted.
            var result = _orderDataService.SaveOrder(items.ToList<Order>(), savePropertyOptions);
            var orderToReturn = new List<SimpleOrder>();

            // Each returned Order is converted with as, so the result keeps the same count and
            // order as SaveOrder's list.
            result.ForEach(o => orderToReturn.Add(o as SimpleOrder));

            return orderToReturn;
        }
    }
}
