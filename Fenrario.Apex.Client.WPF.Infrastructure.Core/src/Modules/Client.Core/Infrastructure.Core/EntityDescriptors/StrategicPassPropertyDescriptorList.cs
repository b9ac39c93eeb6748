/*
 * Assembles the StrategicPass descriptor set in this order: identifier, description, the
 * pass-attribute descriptors, the has-template flag, then the related template. The attribute
 * descriptors are copied from two other lists resolved from the Unity container:
 * PassAttributesPropertyDescriptorList under the "CommonAttributes." prefix, then
 * StrategicPassAttributesPropertyDescriptorList under "StrategicAttributes.". Save options enable
 * every property before Initialize receives the combined list.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class StrategicPassPropertyDescriptorList : EntityPropertyDescriptorList<StrategicPass>
    {
        #region field members
        /// <summary>
        /// A boolean column that cannot be queried or filtered in either filter mode; it is
        /// protected so derived lists can reuse the same instance.
        /// </summary>
        protected readonly EntityPropertyDescriptor _hasPassTemplate = new EntityPropertyDescriptor("has_pass_template", nameof(StrategicPass.HasPassTemplate), typeof(StrategicPass))
        {
            Title = ProjectResources.HasPassTemplateTitle,
            Type = typeof(bool),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            IsQueryable = false
        };

        /// <summary>
        /// Related-entity column that is always shown in the list view but cannot be mass-edited,
        /// sorted or filtered. Its DescriberProperties come from the StrategicPassTemplate
        /// describer, looked up by the key "StrategicPassTemplate".
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _passTemplate = new RelatedEntityPropertyDescriptor("pass_template", nameof(StrategicPass.PassTemplate), typeof(StrategicPass))
        {
            ListViewDisplay = DisplayMode.Always,
            Title = ProjectResources.PassTemplateTitle,
            Type = typeof(StrategicPassTemplate),
            AllowMassEdit = false,
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DescriberProperties = EntityDescriber.GetDescriberProperties<StrategicPassTemplate>("StrategicPassTemplate")
        };
        #endregion // field members

        #region constructors
        public StrategicPassPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Identifier and description go first; everything else is appended after them.
            List<EntityPropertyDescriptor> propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor()
            };

            // The container resolves both attribute lists each time this constructor runs, so
            // building this list also builds those lists.
            var passAttributesPropertyDescriptorsList = CreatePassAttributesPropertyDescriptors(container);
            propertyDescriptors.AddRange(passAttributesPropertyDescriptorsList);

            propertyDescriptors.Add(_hasPassTemplate);
            propertyDescriptors.Add(_passTemplate);
            var propertyOptions = new StrategicPassPropertyOptions();
            propertyOptions.EnableAllProperties();
            // Runs last, after every descriptor has been added, so the base class receives the
            // complete list.
            Initialize(propertyDescriptors, propertyOptions, true, true);
        }
        #endregion // constructors

        #region private methods
        /// <summary>
        /// Common attributes come before strategic ones in the returned list.
        /// StrategicPassTemplatePropertyDescriptorList has an identical copy of this method, so a
        /// change to either prefix must be made in both places.
        /// </summary>
        private List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
        {
            // The returned list is extended in place by the AddRange below and then returned to
            // the caller.
            List<EntityPropertyDescriptor> descriptors = container.Resolve<PassAttributesPropertyDescriptorList>().CopyDescriptorsWithPrefix("CommonAttributes.");
            // As constructed, this list is initialised with an empty descriptor list.
            var strategicDescriptorsList = container.Resolve<StrategicPassAttributesPropertyDescriptorList>();
            descriptors.AddRange(strategicDescriptorsList.CopyDescriptorsWithPrefix("StrategicAttributes."));

            return descriptors;
        }
        #endregion // private methods
    }
}
