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
    /// <summary>
    ///     <see cref="IEntityDataService{TEntity}" /> implementation for <see cref="TransferOrder" />.
    ///     Wrapper of <see cref="IEntityDataService{TEntity}" /> implementation for <see cref="Order" />.
    /// </summary>
    public class TransferOrderDataService : EntityDataService<TransferOrder>
    {
        private readonly OrderDataService _orderDataService;

        //constructor with orderDataservice as a parameter
        public TransferOrderDataService(IEventAggregator eventAggregator, IQueryService queryService,
            SingleRegionContext regionContext, IUnityContainer container,
            IUserMessageService userMessageService, ICustomLogger logger,
            IEntityDataService<Order> orderDataService)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            // The injected service must be an OrderDataService, otherwise this field is null and
            // every call below throws.
            _orderDataService = orderDataService as OrderDataService;
        }

        /// <summary>
        ///     Retrieves <see cref="RetrievalResults" /> from the <see cref="TransferOrder" /> table.
        ///     Calls the OrderDataService's implementation of RetrieveResults.
        /// </summary>
        /// <param name="options">Allows to specify advanced retrieval options.</param>
        /// <param name="info">Retrieval information.</param>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Queries go through the order service, so this class's base retrieval is bypassed.
            return _orderDataService.RetrieveResults(options, info);
        }

        /// <summary>
        ///     Saves the <see cref="List{TransferOrder}">items</see>.
        ///     Wrapper of the OrderDataService's SaveOrder() method.
        /// </summary>
        /// <param name="items">The list of <see cref="TransferOrder" /> to save.</param>
        /// <param name="savePropertyOptions">The properties to be saved.</param>
        protected override List<TransferOrder> Save(List<TransferOrder> items, PropertyOptions savePropertyOptions = null)
        {
            // Each transfer order is passed on as an Order, so saving goes through the order
            // service and not through this class's base.
            var results = _orderDataService.SaveOrder(items.ToList<Order>(), savePropertyOptions);
            var orderToReturn = new List<TransferOrder>();
            // Items that are not TransferOrder become null entries, and the list keeps the count
            // and order of the results.
            results.ForEach(o => orderToReturn.Add(o as TransferOrder));
            return orderToReturn;
        }
    }
}
