/*
 * Extends descriptor lists for entity types that carry region visibility with four region-related
 * descriptors. A subclass builds its own descriptors and calls Initialize. The override here
 * appends the created-in region, visible-in-all-regions, visible-in-regions and primary region
 * descriptors in that order. It then passes the longer list, with the save options and flags
 * unchanged, to the base Initialize. The four factory methods are static and use typeof(T), so
 * each closed generic type gets descriptors bound to its own entity type.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public abstract class VisibleInMultipleRegionsEntityPropertyDescriptorList<T> : EntityPropertyDescriptorList<T>
        where T : VisibleInMultipleRegionsAggregateRootEntity
    {
        protected VisibleInMultipleRegionsEntityPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
        }

        /// <summary>
        /// The caller's own list object is extended rather than a copy, so the four entries land
        /// after the subclass's descriptors. Calling this twice with the same list adds them twice.
        /// Example: a subclass list of two descriptors reaches the base with six.
        /// </summary>
        protected override void Initialize(List<EntityPropertyDescriptor> propertyDescriptors,
                                           DomainEntityPropertyOptions savePropertyOptions,
                                           bool addStandardPropertyOptions = true,
                                           bool addCustomPropertyOptions = true)
        {
            propertyDescriptors.Add(CreateCreatedInRegionListPropertyDescriptor());
            propertyDescriptors.Add(CreateVisibleInAllRegionsListPropertyDescriptor());
            propertyDescriptors.Add(CreateVisibleInRegionsListPropertyDescriptor());
            propertyDescriptors.Add(CreatePrimaryRegionListPropertyDescriptor());
            base.Initialize(propertyDescriptors, savePropertyOptions, addStandardPropertyOptions, addCustomPropertyOptions);
        }

        private static RelatedEntityPropertyDescriptor CreateCreatedInRegionListPropertyDescriptor()
        {
            // Grouping is allowed but mass editing is not. The region is shown through the Region
            // renderer and described by the Region describer properties for the CreatedInRegion
            // path.
            return new RelatedEntityPropertyDescriptor("created_in_region", "CreatedInRegion", typeof(T), null)
                       {
                           AllowGrouping = true,
                           AllowMassEdit = false,
                           Title = Resources.ProjectResources.CreatedInRegionTitle,
                           DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Region>),
                           DescriberProperties = EntityDescriber.GetDescriberProperties<Region>("CreatedInRegion"),
                           Type = typeof(Region)
                       };
        }

        private static EntityPropertyDescriptor CreateVisibleInAllRegionsListPropertyDescriptor()
        {
            // A plain flag descriptor with grouping allowed and no renderer. Its mass edit setting
            // is left at whatever the descriptor defaults to.
            return new EntityPropertyDescriptor("visible_in_all_regions", "VisibleInAllRegions", typeof(T))
                       {
                           AllowGrouping = true,
                           Title = Resources.ProjectResources.VisibleInAllRegionsTitle,
                           Type = typeof(bool)
                       };
        }

        private static EntityPropertyDescriptor CreateVisibleInRegionsListPropertyDescriptor()
        {
            // This descriptor covers a collection of regions shown through the Regions.Description
            // path and cannot be queried. Mass edits are aimed at the RegionEntityKeys field
            // rather than at the collection itself.
            return new RelatedEntityListPropertyDescriptor("visible_in_regions_collection", "VisibleInRegionsCollection", typeof(T), typeof(Region), "Regions.Description")
                       {
                           Title = Region.EntityTypeAttributes.TitlePlural,
                           IsQueryable = false,
                           MassEditField = "RegionEntityKeys"
                       };
        }

        private static RelatedEntityPropertyDescriptor CreatePrimaryRegionListPropertyDescriptor()
        {
            // Set up like the created-in region descriptor except that mass editing is allowed
            // here.
            return new RelatedEntityPropertyDescriptor("primary_region", "PrimaryRegion", typeof(T), null)
                       {
                           AllowGrouping = true,
                           AllowMassEdit = true,
                           Title = Resources.ProjectResources.PrimaryRegionTitle,
                           DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Region>),
                           DescriberProperties = EntityDescriber.GetDescriberProperties<Region>("PrimaryRegion"),
                           Type = typeof(Region)
                       };
        }
    }
}
