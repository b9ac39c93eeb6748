/*
 * Describes QuantityReasonCode entities with an identifier descriptor and a description
 * descriptor. It passes them to the base class with save options that enable every property. The
 * descriptor list comes from a field initializer that runs before the base constructor, so it is
 * filled when Initialize is called.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Property descriptor list for the QuantityReasonCode model.
    /// </summary>
    public class QuantityReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<QuantityReasonCode>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        public QuantityReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// The getter creates and enables a new options object on every read. Here it is read once,
        /// in the constructor.
        /// </summary>
        private QuantityReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new QuantityReasonCodePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
    }
}
