/*
 * Builds the StrategicPassTemplate descriptor set: identifier and description, then pass-attribute
 * descriptors copied under the "CommonAttributes." and "StrategicAttributes." prefixes. It matches
 * the StrategicPass list but has no template columns.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class StrategicPassTemplatePropertyDescriptorList : EntityPropertyDescriptorList<StrategicPassTemplate>
    {

        #region constructors

        public StrategicPassTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            var propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor()
            };
            // Both source lists are resolved from the container during this call.
            var passAttributesPropertyDescriptorsList = CreatePassAttributesPropertyDescriptors(container);
            propertyDescriptors.AddRange(passAttributesPropertyDescriptorsList);
            
            var propertyOptions = new StrategicPassTemplatePropertyOptions();
            propertyOptions.EnableAllProperties();

            // Runs once all descriptors are in the list, with every property enabled for save.
            Initialize(propertyDescriptors, propertyOptions, true, true);
        }

        #endregion // constructors

        #region private methods
        /// <summary>
        /// This matches StrategicPassPropertyDescriptorList's method line for line;
        /// common-attribute descriptors come first, strategic ones are appended after them.
        /// </summary>
        private List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
        {
            List<EntityPropertyDescriptor> descriptors = container.Resolve<PassAttributesPropertyDescriptorList>().CopyDescriptorsWithPrefix("CommonAttributes.");
            var strategicDescriptorsList = container.Resolve<StrategicPassAttributesPropertyDescriptorList>();
            descriptors.AddRange(strategicDescriptorsList.CopyDescriptorsWithPrefix("StrategicAttributes."));

            return descriptors;
        }
        #endregion // private methods
    }
}
