/*
 * Builds the property metadata for DailyPass records. The constructor assembles one ordered list.
 * It starts with the identifier and description descriptors from the base class. Next come the
 * descriptors from the common and daily pass attribute lists, which are resolved from the Unity
 * container and taken under the "CommonAttributes." and "DailyAttributes." prefixes. Last come the
 * two pass-template descriptors held in fields. That list and a DailyPassPropertyOptions with
 * every property enabled go to the base Initialize call, which is asked to add standard options as
 * well.
 */
using System.Collections.Generic;

using DevExpress.Data;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// A set of property metadata descriptors for the model.
    /// </summary>
    public class DailyPassPropertyDescriptorList : EntityPropertyDescriptorList<DailyPass>
    {
        /// <summary>
        /// HasPassTemplate descriptor
        /// </summary>
        protected readonly EntityPropertyDescriptor _hasPassTemplate = new EntityPropertyDescriptor("has_pass_template", Selector.GetName((DailyPass x) => x.HasPassTemplate), typeof(DailyPass))
        {
            // This flag column is excluded from auto filter, column filter, querying and mass
            // edit, so only its title and bool type describe it.
            Title = ProjectResources.HasPassTemplateTitle,
            Type = typeof(bool),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            IsQueryable = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// PassTemplate descriptor
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _passTemplate = new RelatedEntityPropertyDescriptor("pass_template", Selector.GetName((DailyPass x) => x.PassTemplate), typeof(DailyPass), null)
        {
            // This related-entity descriptor for the linked template is optional in list views and
            // cannot be sorted, filtered or mass edited. Its describer properties are looked up
            // from EntityDescriber for the DailyPassTemplate type by name.
            ListViewDisplay = DisplayMode.Optional,
            Title = ProjectResources.PassTemplateTitle,
            Type = typeof(DailyPassTemplate),
            AllowMassEdit = false,
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DescriberProperties = EntityDescriber.GetDescriberProperties<DailyPassTemplate>(nameof(DailyPassTemplate))
        };

        /// <summary>
        /// Initialize new instance of <see cref="DailyPassPropertyDescriptorList"/>.
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="regionContext">The region context.</param>
        public DailyPassPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // C# runs field initializers before the base constructor, so _hasPassTemplate and
            // _passTemplate already exist when this body adds them. The order built here is the
            // order handed to Initialize.
            var descriptors = new List<EntityPropertyDescriptor>
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor()
            };

            // add all pass attributes descriptors, and prefix them with the common/daily groups
            descriptors.AddRange(CreatePassAttributesPropertyDescriptors(container));

            // add passTemplate
            descriptors.Add(_hasPassTemplate);
            descriptors.Add(_passTemplate);

            // A fresh options object is created for each instance and fully enabled before it is
            // passed to Initialize along with the descriptors.
            var options = new DailyPassPropertyOptions();
            options.EnableAllProperties();
            Initialize(
                descriptors,
                options,
                addStandardPropertyOptions: true);
        }

        /// <summary>
        /// Resolves both attribute descriptor lists from the container on every call and
        /// concatenates their prefixed descriptors, common first and then daily.
        /// DailyPassTemplatePropertyDescriptorList has the same method body, so a change to the
        /// grouping there should be matched here.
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
