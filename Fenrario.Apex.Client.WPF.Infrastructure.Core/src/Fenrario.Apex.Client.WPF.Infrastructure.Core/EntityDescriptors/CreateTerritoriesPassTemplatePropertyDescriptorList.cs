/*
 * Assembles the fields for a territory-creation pass template from three sources. They are
 * identifier and description, the strategic pass attribute descriptors taken from a separately
 * resolved list, and a should-use-all-resources flag. All are enabled through an options object on
 * which EnableAllProperties is called.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Creates a PropertyDescriptor List for a CreateTerritoriesPassTemplate
    /// </summary>
    public class CreateTerritoriesPassTemplatePropertyDescriptorList : EntityPropertyDescriptorList<CreateTerritoriesPassTemplate>
    {
        #region Property Descriptors

        /// <summary>
        /// Its path goes through CommonAttributes and its owner type is PassAttributes rather than
        /// the template; being protected, it is also reachable from derived classes.
        /// </summary>
        protected readonly EntityPropertyDescriptor _shouldUseAllResources = new EntityPropertyDescriptor("Should_Use_All_Resources", "CommonAttributes.ShouldUseAllResources", typeof(PassAttributes))
                                                                            {
                                                                                Title = ProjectResources.ShouldUseAllResourceTitle,
                                                                                Type = typeof(Boolean)
                                                                            };

        #endregion //Property Descriptors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">IUnityContainer object</param>
        /// <param name="regionContext">A SingleRegionContext to use when populating the PropertyDescriptors</param>
        public CreateTerritoriesPassTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Order in the final list: identifier, description, every strategic attribute
            // descriptor, then the resource flag.
            var descriptors = new List<EntityPropertyDescriptor>
                                {
                                    CreateIdentifierPropertyDescriptor(),
                                    CreateDescriptionPropertyDescriptor()
                                };
            descriptors.AddRange(CreatePassAttributesPropertyDescriptors(container));
            descriptors.Add(_shouldUseAllResources);

            //Create a propertyOptions object with everything visible
            var propertyOptions = new CreateTerritoriesPassTemplatePropertyOptions();
            propertyOptions.EnableAllProperties();

            // Initialize is called once, after every descriptor is in place.
            Initialize(descriptors, propertyOptions);
        }

        /// <summary>
        /// Creates the Pass Attributes Property Descriptors for the grid
        /// </summary>
        /// <param name="container">Unity Container </param>
        /// <returns>A List of EntityPropertyDescriptors</returns>
        private List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
        {
            List<EntityPropertyDescriptor> propDescriptors = new List<EntityPropertyDescriptor>();

            // The StrategicPassAttributesPropertyDescriptorList is resolved from the container
            // passed to the constructor. Only the descriptors returned by
            // CopyDescriptorsWithPrefix with the "StrategicAttributes." prefix are kept; the
            // resolved list itself is dropped after this call.
            StrategicPassAttributesPropertyDescriptorList propertyDescriptorList = container.Resolve<StrategicPassAttributesPropertyDescriptorList>();
            propDescriptors.AddRange(propertyDescriptorList.CopyDescriptorsWithPrefix("StrategicAttributes."));

            return propDescriptors;
        }
    }
}
