/*
 * Builds the StopActionLineItemQuantities descriptor list. It starts with an empty Initialize and
 * then adds two sets of quantity descriptors. Last, it appends the LineItem descriptors, copied
 * under a "LineItem." prefix, with the quantity ones removed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{

    public class StopActionLineItemPropertyDescriptorList : EntityPropertyDescriptorList<StopActionLineItemQuantities>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors;

        public StopActionLineItemPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            _propertyDescriptors = new List<EntityPropertyDescriptor>();

            // Initialize runs with an empty list first, so the descriptors added afterwards join a
            // list that is already set up.
            Initialize(_propertyDescriptors);

            AddQuantitiesPropertyDescriptors("quantities", "Quantities", ProjectResources.QuantitiesTitle, false, "created_by", true, "");
            AddQuantitiesPropertyDescriptors("planned_quantities", "PlannedQuantities", ProjectResources.PlannedQuantitiesTitle, true);
            
            // The prefix is nameof(StopActionLineItemQuantities.LineItem) plus ".", which gives
            // "LineItem.".
            List<EntityPropertyDescriptor> lineItemPropertyDescriptors = container.Resolve<EntityPropertyDescriptorList<LineItem>>().CopyDescriptorsWithPrefix(nameof(StopActionLineItemQuantities.LineItem) + ".");
            // Drops every copied descriptor whose Identifier begins with "quantities" or
            // "planned_quantities". The quantity columns then come only from the two calls above.
            // The prefix test also removes any identifier that merely begins with those words.
            lineItemPropertyDescriptors.RemoveAll(d => d.Identifier.StartsWith("quantities") || d.Identifier.StartsWith("planned_quantities"));

            AddRange(lineItemPropertyDescriptors);
        }
    }
}
