/*
 * Builds the property metadata for DailyPassTemplate records the same way the DailyPass list does,
 * but without the template descriptors. The list holds the identifier and description descriptors,
 * followed by the common and daily pass attribute descriptors from container-resolved lists under
 * the "CommonAttributes." and "DailyAttributes." prefixes. It goes to Initialize with a
 * DailyPassTemplatePropertyOptions that has every property enabled, and standard options are
 * requested.
 */
using System.Collections.Generic;

using DevExpress.Data;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// A set of property metadata descriptors for the model.
    /// </summary>
    public class DailyPassTemplatePropertyDescriptorList : EntityPropertyDescriptorList<DailyPassTemplate>
    {
        /// <summary>
        /// Initialize new instance of <see cref="DailyPassTemplatePropertyDescriptorList"/>.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="regionContext">The region context.</param>
        public DailyPassTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            var descriptors = new List<EntityPropertyDescriptor>
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor()
            };

            // add all pass attributes descriptors, and prefix them with the common/daily groups
            descriptors.AddRange(CreatePassAttributesPropertyDescriptors(container));

            // EnableAllProperties runs before Initialize, so Initialize receives the options
            // already fully enabled.
            var options = new DailyPassTemplatePropertyOptions();
            options.EnableAllProperties();
            Initialize(
                descriptors,
                options,
                addStandardPropertyOptions: true);
        }

        /// <summary>
        /// Resolves the two attribute lists anew on each call and returns their prefixed
        /// descriptors, common group first and then daily.
        /// </summary>
        private List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
        {
            var descriptors = new List<EntityPropertyDescriptor>(
                container.Resolve<PassAttributesPropertyDescriptorList>().CopyDescriptorsWithPrefix("CommonAttributes."));

            var dailyAttributesDescriptors = container.Resolve<DailyPassAttributesPropertyDescriptorList>();
            descriptors.AddRange(dailyAttributesDescriptors.CopyDescriptorsWithPrefix("DailyAttributes."));
            return descriptors;
        }
    }
}
