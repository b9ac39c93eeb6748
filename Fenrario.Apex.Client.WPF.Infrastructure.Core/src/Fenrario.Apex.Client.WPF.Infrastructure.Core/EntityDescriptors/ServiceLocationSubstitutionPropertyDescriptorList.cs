/*
 * Describes a service location substitution as four text fields: the source and destination
 * service location identifiers and descriptions, initialized with an options object that enables
 * every property.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    // Evaluates ServiceLocationSubstitution properties   
    public class ServiceLocationSubstitutionPropertyDescriptorList : EntityPropertyDescriptorList<ServiceLocationSubstitution>
    {
        /// <summary>
        /// Source identifier, source description and destination description disable mass editing.
        /// The destination identifier does not set AllowMassEdit, so it keeps whatever default
        /// EntityPropertyDescriptor gives it. Initialize receives them in this order: source
        /// identifier, destination identifier, source description, destination description.
        /// </summary>
        private System.Collections.Generic.List<EntityPropertyDescriptor> _propertyDescriptors = new System.Collections.Generic.List<EntityPropertyDescriptor>
        {
                 
            new EntityPropertyDescriptor("source_service_location_identifier", "SourceServiceLocationIdentifier", typeof(ServiceLocationSubstitution))
            {
                // Titles come from ProjectResources: the source fields use the Original titles and
                // the destination fields use the New ones.
                Title = ProjectResources.OriginalServiceLocationIdentifierTitle,
                Type = typeof(string),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("destination_service_location_identifier", "DestinationServiceLocationIdentifier", typeof(ServiceLocationSubstitution))
            {
                Title = ProjectResources.NewServiceLocationIdentifierTitle,
                Type = typeof(string)

           },
             new EntityPropertyDescriptor("source_service_location_description", "SourceServiceLocationDescription", typeof(ServiceLocationSubstitution))
            {
                Title = ProjectResources.OriginalServiceLocationDescriptionTitle,
                Type = typeof(string),
                AllowMassEdit = false
           },
             new EntityPropertyDescriptor("destination_service_location_description", "DestinationServiceLocationDescription", typeof(ServiceLocationSubstitution))
            {
                Title = ProjectResources.NewServiceLocationDescriptionTitle,
                Type = typeof(string),
                AllowMassEdit = false

           },
   
                };

        // Constructor
        public ServiceLocationSubstitutionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Uses the two-argument Initialize call, like the Account list, without passing
            // addCustomPropertyOptions.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        // Define what's available/implemented
        private ServiceLocationSubstitutionPropertyOptions _savePropertyOptions
        {
            get
            {
                // Each read returns a new options object with every property enabled.
                var savePropertyOptions = new ServiceLocationSubstitutionPropertyOptions();
                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
