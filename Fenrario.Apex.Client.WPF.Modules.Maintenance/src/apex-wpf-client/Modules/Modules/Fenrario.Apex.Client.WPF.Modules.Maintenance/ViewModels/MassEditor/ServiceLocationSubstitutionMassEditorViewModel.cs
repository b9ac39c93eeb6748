/*
 * Before a mass update of service location substitutions, looks up the description of the
 * destination service location named by the first edited item and writes that one description onto
 * every edited item. The lookup goes through a second data service for service locations, injected
 * at construction. It runs one unpaged query matching on identifier and requests only identifier
 * and description. When nothing matches, every item gets an empty description.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Inherits <see cref="EntityMassEditorViewModel{T}"/> class.
    /// </summary>
    public class ServiceLocationSubstitutionMassEditorViewModel : EntityMassEditorViewModel<ServiceLocationSubstitution>
    {
        /// <summary>
        /// Used only by RetrieveLocationDescription, apart from the substitution data service
        /// handed to the base class.
        /// </summary>
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;

        /// <summary>
        /// Initializes <see cref="_serviceLocationDataService"/> member.
        /// </summary>
        public ServiceLocationSubstitutionMassEditorViewModel(IUnityContainer container, IEntityDataService<ServiceLocationSubstitution> dataService, 
            EntityPropertyDescriptorList<ServiceLocationSubstitution> descriptorList, IUserMessageService userMessageService, ICustomLogger logger,
            IEntityDataService<ServiceLocation> serviceLocationDataService)
            : base(container, dataService, descriptorList, userMessageService, logger)
        {
            _serviceLocationDataService = serviceLocationDataService;
        }

        /// <summary>
        /// Get the destination descritpion using destination location id.
        /// Only one description is allowed even if many different locations are selected.
        /// </summary>
        /// <param name="items">The substitutions being edited.</param>
        protected override void PreUpdateAllItems(ObservableCollection<IEntityMassEditViewModel<ServiceLocationSubstitution>> items)
        {
            // With no items there is no first item to read, so the lookup is skipped entirely.
            if (items.Count == 0)
                return;

            // Only the first item's destination identifier is used: if items[0] points at
            // identifier A and items[1] at B, both receive A's description.
            ServiceLocationSubstitution substitution = items[0].ModelCopy;
            string locDescription =
                RetrieveLocationDescription(substitution.DestinationServiceLocationIdentifier);

            foreach (IEntityMassEditViewModel<ServiceLocationSubstitution> ServiceLocationSubstitutionMassEdit in items)
            {
                ServiceLocationSubstitutionMassEdit.ModelCopy.DestinationServiceLocationDescription = locDescription;
            }
        }

        /// <summary>
        /// Retrieving the destination locations "Description" using locations "Identifier"
        /// </summary>
        /// <param name="locIdentifier">The location identifier.</param>
        /// <returns>The location description, or an empty string if none is found.</returns>
        private string RetrieveLocationDescription(string locIdentifier)
        {
            string locDescription = string.Empty;

            // Filters to locations whose Identifier equals locIdentifier, unpaged, with only the
            // identifier and description properties requested.
            RetrievalOptions options = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Explicit,
                PropertyOptions = new ServiceLocationPropertyOptions
                {
                    Identifier = true,
                    Description = true
                },
                Paged = false,
                Type = typeof(Common.Core.Models.ServiceLocation).Name,
                Expression = new EqualToExpression() { PropertyName = "Identifier", Value = locIdentifier }
            };

            List<ServiceLocation> serviceLocations = _serviceLocationDataService.Retrieve(options, null);

            // The null-conditional comparison is false for both a null result and an empty list,
            // so either case keeps the empty-string default. If several locations match, the first
            // one's description wins.
            if(serviceLocations?.Count > 0)
            {
                locDescription = serviceLocations[0].Description;
            }

            return locDescription;
        }
    }
}
