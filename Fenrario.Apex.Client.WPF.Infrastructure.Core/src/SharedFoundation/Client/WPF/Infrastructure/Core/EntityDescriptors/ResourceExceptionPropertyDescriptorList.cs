/*
 * Describes the columns shown for ResourceException entries. Eight descriptors are held as
 * protected readonly instance fields, so subclasses can reach and adjust them. The constructor
 * first changes the description descriptor, then gathers all eight into a list in a fixed order.
 * It sets the retrieve options and finally calls the base Initialize with that list and the save
 * options. Both options getters build a new ResourceExceptionPropertyOptions with every property
 * enabled on each read. Every field declared here, apart from the helper-built description, sets
 * AllowMassEdit to false.
 */
using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     Specializes the list of <see cref="EntityPropertyDescriptor" /> to interact with the
    ///     <see cref="ResourceException" /> specifically.
    /// </summary>
    public class ResourceExceptionPropertyDescriptorList : EntityPropertyDescriptorList<ResourceException>
    {
        /// <summary>
        /// Built by the inherited CreateDescriptionPropertyDescriptor helper. As a field
        /// initializer it runs before the constructor body, which is why the constructor can adjust
        /// it before use.
        /// </summary>
        protected readonly EntityPropertyDescriptor _description = CreateDescriptionPropertyDescriptor();

        /// <summary>
        /// Rule column: a related-entity descriptor whose cells use the IDomainEntitiesRenderer for
        /// ResourceExceptionRuleEx. Its describer properties are fetched from EntityDescriber with
        /// the argument "Rule".
        /// </summary>
        protected readonly EntityPropertyDescriptor _rule =
            new RelatedEntityPropertyDescriptor("rule", "Rule", typeof(ResourceException))
            {
                Title = ProjectResources.RuleTitle,
                Type = typeof(ResourceExceptionRuleEx),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ResourceExceptionRuleEx>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<ResourceExceptionRuleEx>("Rule"),
                AllowMassEdit = false
            };

        /// <summary>
        /// The property path reaches through the exception's Route to its Identifier. The route
        /// description field below does the same for Route.Description.
        /// </summary>
        protected readonly EntityPropertyDescriptor _routeIdentifier = new EntityPropertyDescriptor("route_identifier",
            "Route.Identifier", typeof(ResourceException))
        {
            Title = ProjectResources.RouteIDTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        protected readonly EntityPropertyDescriptor _routeDescription = new EntityPropertyDescriptor(
            "route_description", "Route.Description", typeof(ResourceException))
        {
            Title = ProjectResources.RouteDescriptionTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// Grouping is turned off for the acknowledged flag, so this column cannot be used to group
        /// rows.
        /// </summary>
        protected readonly EntityPropertyDescriptor _isAcknowledged =
            new EntityPropertyDescriptor("is_acknowledged", "IsAcknowledged", typeof(ResourceException))
            {
                Title = ProjectResources.IsAcknowledgedTitle,
                Type = typeof(bool), AllowGrouping = false, AllowMassEdit = false
            };

        /// <summary>
        /// The only ClientPropertyDescriptor in this list. It is built from three names
        /// (displayTimestamp, DisplayTimestamp and Timestamp), with DateTime given both as a
        /// constructor argument and as Type.
        /// </summary>
        protected readonly EntityPropertyDescriptor _timestamp =
            new ClientPropertyDescriptor("displayTimestamp", "DisplayTimestamp", "Timestamp", typeof(ResourceException),
                typeof(DateTime))
            {
                AllowMassEdit = false, Title = ProjectResources.ExceptionTimeTitle, Type = typeof(DateTime)
            };

        /// <summary>
        /// Coordinates can be grouped but can be neither sorted nor queried.
        /// </summary>
        protected readonly EntityPropertyDescriptor _coordinate =
            new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(ResourceException))
            {
                AllowGrouping = true,
                Title = ProjectResources.CoordinateTitle,
                Type = typeof(Coordinate),
                AllowMassEdit = false,
                IsQueryable = false,
                AllowSorting = false
            };

        /// <summary>
        /// Only mass edit is set explicitly, so sorting, grouping and querying keep the
        /// descriptor's defaults.
        /// </summary>
        protected readonly EntityPropertyDescriptor _positionText =
            new EntityPropertyDescriptor("position_text", "PositionText", typeof(ResourceException))
            {
                Type = typeof(string),
                AllowMassEdit = false,
                Title = ProjectResources.PositionText
            };

        #region Public Constructors

        /// <summary>
        ///     Create a new instance of the <see cref="ResourceExceptionPropertyDescriptorList" /> class.
        /// </summary>
        /// <param name="container">Specifies the unity container to use when resolving property descriptor <see cref="Type" />.</param>
        /// <param name="regionContext">An instance of <see cref="SingleRegionContext" /> that provides region specific tenants.</param>
        public ResourceExceptionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Applied in the constructor body after the field initializer has built the
            // descriptor, and before the descriptor is placed in the list handed to Initialize.
            _description.AllowSorting = false;

            // The order of this list is the order in which the descriptors reach Initialize.
            var propertyDescriptors = 
                new System.Collections.Generic.List<EntityPropertyDescriptor>
                        {
                            _description,
                            _rule,
                            _routeIdentifier,
                            _routeDescription,
                            _isAcknowledged,
                            _timestamp,
                            _coordinate,
                            _positionText
                        };

            // Assigned before Initialize, because this Initialize overload takes only the save
            // options. The getter creates a new options object, so this property holds its own
            // instance.
            RetrieveListPropertyOptions = ResourceExceptionRetrievePropertyOptions;
            Initialize(propertyDescriptors, ResourceExceptionSavePropertyOptions);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the <see cref="ResourceExceptionPropertyOptions" /> for saving.
        /// </summary>
        public ResourceExceptionPropertyOptions ResourceExceptionSavePropertyOptions
        {
            // Builds a fresh object on every read. A caller that changes the returned options does
            // not affect later reads or the object already given to Initialize.
            get
            {
                var propertyOptions = new ResourceExceptionPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        /// <summary>
        ///     Gets the <see cref="ResourceExceptionPropertyOptions" /> for retrieving.
        /// </summary>
        public ResourceExceptionPropertyOptions ResourceExceptionRetrievePropertyOptions
        {
            // Built the same way as the save options: a new instance on each read, with every
            // property enabled.
            get
            {
                var propertyOptions = new ResourceExceptionPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        #endregion
    }
}
