/*
 * Describes OrderCancelReasonCode entities with an identifier descriptor and a description
 * descriptor. It passes both to the base class together with save options that enable every
 * property. The descriptor field is filled by its initializer before the base constructor runs, so
 * the list is complete when the constructor body calls Initialize.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Property descriptor list for the OrderCancelReasonCode model.
    /// </summary>
    public class OrderCancelReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<OrderCancelReasonCode>
    {
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        public OrderCancelReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// Each read builds a new options object. The constructor reads it once, when passing it to
        /// Initialize.
        /// </summary>
        private OrderCancelReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new OrderCancelReasonCodePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
    }
}
