/*
 * Builds the descriptor list for a CreateTerritoriesPass and passes it to the base Initialize,
 * together with an options object that has every property enabled. The list is assembled in a
 * fixed order. Identifier and description come first. Next come the descriptors returned by a
 * StrategicPassAttributesPropertyDescriptorList, which is resolved from the Unity container. The
 * three descriptors held in this class's fields come last. The container given to the constructor
 * is used twice: once by the base class and once for that resolution.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides CreateTerritoriesPass property information.
    /// </summary>
    public class CreateTerritoriesPassPropertyDescriptorList : EntityPropertyDescriptorList<CreateTerritoriesPass>
    {

        #region protected field
        /// <summary>
        /// Instance field initializers run before the base constructor, so this and the other
        /// descriptor fields are already built when the constructor body adds them.
        /// </summary>
        protected readonly EntityPropertyDescriptor _hasPassTemplate = new EntityPropertyDescriptor(
            "has_pass_template", "HasPassTemplate", typeof(CreateTerritoriesPass))
        {
            Title = ProjectResources.HasPassTemplateTitle,
            Type = typeof(bool),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            IsQueryable = false
        };
        /// <summary>
        /// The final constructor argument is null, unlike related descriptors elsewhere that name a
        /// path such as LayoverLocation.Account. Its describer properties are fetched from
        /// EntityDescriber under the CreateTerritoriesPassTemplate key.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _passTemplate = new RelatedEntityPropertyDescriptor("pass_template", "PassTemplate", typeof(CreateTerritoriesPass), null)
        {
            ListViewDisplay = DisplayMode.ShowDerived,
            Title = ProjectResources.PassTemplateTitle,
            Type = typeof(CreateTerritoriesPassTemplate),
            AllowMassEdit = false,
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DescriberProperties = EntityDescriber.GetDescriberProperties<CreateTerritoriesPassTemplate>("CreateTerritoriesPassTemplate")
        };
        /// <summary>
        /// Owned by PassAttributes rather than CreateTerritoriesPass, and addressed through the
        /// dotted path CommonAttributes.ShouldUseAllResources.
        /// </summary>
        protected readonly EntityPropertyDescriptor _shouldUseAllResources = new EntityPropertyDescriptor("Should_Use_All_Resources", "CommonAttributes.ShouldUseAllResources", typeof(PassAttributes))
        {
            Title = ProjectResources.ShouldUseAllResourceTitle,
            Type = typeof(bool)
        };
        #endregion

        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateTerritoriesPassPropertyDescriptorList" /> class.
        /// </summary>
        public CreateTerritoriesPassPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Identifier and description lead the list. Entries reach Initialize in the order they
            // are added here.
            List<EntityPropertyDescriptor> propertyDescriptors = new List<EntityPropertyDescriptor>() {CreateIdentifierPropertyDescriptor(),
                                                                                                  CreateDescriptionPropertyDescriptor(),

                                                                                                  };
            // Strategic attribute descriptors follow, taken from the resolved list with the
            // StrategicAttributes. prefix.
            propertyDescriptors.AddRange(CreatePassAttributesPropertyDescriptors(container));
            // The class's own three descriptors are appended after the strategic attributes.
            propertyDescriptors.Add(_shouldUseAllResources);
            propertyDescriptors.Add(_hasPassTemplate);
            propertyDescriptors.Add(_passTemplate);
            CreateTerritoriesPassPropertyOptions options = new CreateTerritoriesPassPropertyOptions();
	        // Every property is enabled before the options go to Initialize together with the
	        // list.
	        options.EnableAllProperties();
	        Initialize(propertyDescriptors, options);
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Creates the pass attribute property descriptor.
        /// </summary>
        /// <param name="container">The container.</param>
        private List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
        {
            List<EntityPropertyDescriptor> descriptors = new List<EntityPropertyDescriptor>();
            // Resolved from the same container rather than constructed directly, so its own
            // dependencies come from the container's registrations.
            StrategicPassAttributesPropertyDescriptorList passAttributesPropertyDescriptorList =
                container.Resolve<StrategicPassAttributesPropertyDescriptorList>();
            // The result is collected into a new List, so the caller receives a list it can extend
            // whatever collection CopyDescriptorsWithPrefix returns.
            descriptors.AddRange(passAttributesPropertyDescriptorList.CopyDescriptorsWithPrefix("StrategicAttributes."));
            return descriptors;
        }
        #endregion
    }
}
