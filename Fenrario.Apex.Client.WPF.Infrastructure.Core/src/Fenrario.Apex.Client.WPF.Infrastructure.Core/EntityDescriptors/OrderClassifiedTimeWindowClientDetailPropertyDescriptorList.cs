/*
 * Builds the columns for an order-classified time window client detail. It starts with one
 * related-entity column for the order class, which is queryable-off and placed first in column
 * grouping. That list is initialized without save options, and then the descriptors of a
 * TimeWindowClientDetailPropertyDescriptorList resolved from the Unity container are appended.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class OrderClassifiedTimeWindowClientDetailPropertyDescriptorList : EntityPropertyDescriptorList<OrderClassifiedTimeWindowClientDetail>
    {
        public OrderClassifiedTimeWindowClientDetailPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // This list is assigned in the constructor body, which runs after the base
            // constructor; a readonly field may be assigned there. The list must be set before
            // Initialize reads it on the next step.
            _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                new RelatedEntityPropertyDescriptor("order_class", 
                                                    "OrderClass", 
                                                    typeof (OrderClassifiedTimeWindowClientDetail),
                                                    null)
                                                    {
                                                        Title = ProjectResources.OrderClassTitle, 
                                                        Type = typeof(OrderClass), 
                                                        IsQueryable = false,
                                                        ColumnGroupingIndex = 0,
                                                        DescriberProperties = EntityDescriber.GetDescriberProperties<OrderClass>("OrderClass"),
                                                    }
            };

            Initialize(_propertyDescriptors, null, false, true);

            // The time window descriptors are added after Initialize, so the order class column
            // stays ahead of the columns taken from the separately resolved list.
            var timeWindowDetails = container.Resolve<TimeWindowClientDetailPropertyDescriptorList>();
            AddRange(timeWindowDetails);
        }

        private readonly List<EntityPropertyDescriptor> _propertyDescriptors;
    }
}
