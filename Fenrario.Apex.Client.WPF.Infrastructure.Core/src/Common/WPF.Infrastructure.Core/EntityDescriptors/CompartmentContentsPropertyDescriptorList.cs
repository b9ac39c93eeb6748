/*
 * Describes the grid columns for CompartmentContents: route and segment, compartment identity and
 * type, stop numbers, product types, per-size quantity, capacity and percentage figures,
 * equipment, and contained SKUs. The descriptor list is an instance field that is filled before
 * the constructor body runs. The constructor then appends three load descriptors produced by the
 * inherited CreateRunningCapacityQuantitiesData. It hands the full list, a fresh all-enabled
 * save-options object and two boolean flags to Initialize. Size column titles are formatted from
 * business-unit aliases whenever a list is constructed, so each instance reads the aliases current
 * at that moment.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Derives from the plain EntityPropertyDescriptorList rather than the multi-region base used
    /// for carriers and compartment types, and removes no descriptors after Initialize.
    /// </summary>
    public class CompartmentContentsPropertyDescriptorList : EntityPropertyDescriptorList<CompartmentContents>
    {
        /// <summary>
        /// Holds the three load descriptors returned by CreateRunningCapacityQuantitiesData; its
        /// Size1 to Size3 are appended to _propertyDescriptors in the constructor.
        /// </summary>
        private QuantityPropertyDescriptorSet _loadPercentageQuantityDescriptors;

        /// <summary>
        /// Order of construction matters here. C# runs instance field initializers, including the
        /// long _propertyDescriptors list declared further down, before the base constructor call.
        /// The list is therefore already populated when the body appends to it, and the base
        /// constructor has already returned when CreateRunningCapacityQuantitiesData is called.
        /// </summary>
        public CompartmentContentsPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Runs in the body, after the base constructor, and passes "load", "Load" and the
            // LoadQuantitiesGraphTitleFormat resource as given; the returned set supplies load
            // descriptors for all three sizes.
            _loadPercentageQuantityDescriptors = CreateRunningCapacityQuantitiesData("load", "Load",
                ProjectResources.LoadQuantitiesGraphTitleFormat);

            // The initializer holds 19 entries, so after these three Add calls the list holds 22,
            // with the load columns last and in size order 1, 2, 3. Reading Size1 on a null set
            // would throw a NullReferenceException here.
            _propertyDescriptors.Add(_loadPercentageQuantityDescriptors.Size1);
            _propertyDescriptors.Add(_loadPercentageQuantityDescriptors.Size2);
            _propertyDescriptors.Add(_loadPercentageQuantityDescriptors.Size3);

            // Four-argument overload, unlike the two- and three-argument calls in the other
            // descriptor lists. The two flags are passed as the literals false and true, and
            // reading _savePropertyOptions here builds a new options object.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        /// Declared after the constructor but still initialized before it runs. Entries fall into
        /// groups: identity columns, text and product-type columns, three sizes each of quantity,
        /// capacity and percentage, then equipment type, equipment and contained SKUs. Each size
        /// title comes from string.Format, which places BusinessUnitAliasTool.Size1, Size2 or Size3
        /// into the resource format. FormatExpression comes from the matching SizeNValidator of the
        /// statically imported Quantities. Quantity and capacity columns total with
        /// SummaryItemType.Sum, while percentage columns set no summary. Capacity entries are plain
        /// EntityPropertyDescriptor instances that leave IsQueryable and AllowSorting unset.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                        {
                                                                            new ClientPropertyDescriptor("route_identifier",
                                                                                "Route.Identifier", "ParentEntity.Identifier",
                                                                                typeof(CompartmentContents))
                                                                            {
                                                                                // Route entry: the only client descriptor here whose
                                                                                // third argument is non-empty
                                                                                // (ParentEntity.Identifier). Together with
                                                                                // segment_number, it is one of the only two entries
                                                                                // that set IsQueryable to true. It and
                                                                                // compartment_identifier are the two columns locked
                                                                                // to the grid's left edge with DevExpress
                                                                                // FixedStyle.Left, and both are flagged
                                                                                // ConsiderForNumericSort.
                                                                                AllowGrouping = true,
                                                                                Title =
                                                                                    ProjectResources.RouteIDTitle,
                                                                                Type = typeof(string),
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = true,
                                                                                ListViewLockMode = FixedStyle.Left,
                                                                                ConsiderForNumericSort = true
                                                                            },
                                                                            new EntityPropertyDescriptor("segment_number",
                                                                                "SegmentNumber", typeof(CompartmentContents))
                                                                            {
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = true,
                                                                                Title = ProjectResources.CompartmentContentsSegmentNumberTitle,
                                                                                Type = typeof(int)
                                                                            },
                                                                            new ClientPropertyDescriptor("compartment_identifier", 
                                                                                "CompartmentIdentifier",
                                                                                "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = ProjectResources.CompartmentIDTitle,
                                                                                Type = typeof(string),
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                ListViewLockMode = FixedStyle.Left,
                                                                                ConsiderForNumericSort = true
                                                                            },
                                                                            new RelatedEntityPropertyDescriptor("compartment_type", 
                                                                                "CompartmentType",
                                                                                typeof(CompartmentContents))
                                                                            {
                                                                                Title = ProjectResources.CompartmentTypeTitle,
                                                                                Type = typeof(CompartmentType),
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType =
                                                                                    typeof (IDomainEntitiesRenderer<CompartmentType>),
                                                                                DescriberProperties =
                                                                                    EntityDescriber.
                                                                                    GetDescriberProperties
                                                                                    <CompartmentType>(
                                                                                        "CompartmentType"),
                                                                                AllowMassEdit = false
                                                                            },
                                                                            new ClientPropertyDescriptor("stop_numbers_string", "StopNumbersString", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowMassEdit = false,
                                                                                Title = ProjectResources.StopNumbersTitle,
                                                                                Type = typeof (string),
                                                                                AllowColumnFilter = false
                                                                            },
                                                                            new RelatedEntityListPropertyDescriptor("product_type_collection",
                                                                                "ProductTypeCollection",
                                                                                typeof(CompartmentContents), typeof(ProductType))
                                                                            {
                                                                                Title = ProjectResources.ProductTypesTitle,
                                                                                IsQueryable = false,
                                                                                AllowMassEdit = false
                                                                            },
                                                                            new RelatedEntityListPropertyDescriptor("allowed_product_type_collection",
                                                                                "AllowedProductTypeCollection",
                                                                                typeof(CompartmentContents), typeof(ProductType))
                                                                            {
                                                                                Title = ProjectResources.AllowedProductTypesTitle,
                                                                                IsQueryable = false,
                                                                                AllowMassEdit = false
                                                                            },
                                                                            new ClientPropertyDescriptor("quantity_size_1", "CompartmentQuantity.Size1", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentQuantityTitle, BusinessUnitAliasTool.Size1),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size1Validator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = Size1Validator.Expression,
                                                                                IsQueryable = false,
                                                                                AllowSorting = true,
                                                                            },
                                                                            new ClientPropertyDescriptor("quantity_size_2", "CompartmentQuantity.Size2", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentQuantityTitle, BusinessUnitAliasTool.Size2),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size2Validator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = Size2Validator.Expression,
                                                                                IsQueryable = false,
                                                                                AllowSorting = true,
                                                                            },
                                                                            new ClientPropertyDescriptor("quantity_size_3", "CompartmentQuantity.Size3", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentQuantityTitle, BusinessUnitAliasTool.Size3),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size3Validator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = Size3Validator.Expression,
                                                                                IsQueryable = false,
                                                                                AllowSorting = true,
                                                                            },
                                                                            new EntityPropertyDescriptor("capacity_size_1", "CompartmentCapacity.Size1", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentCapacityQuantityTitle, BusinessUnitAliasTool.Size1),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size1Validator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = Size1Validator.Expression
                                                                            },
                                                                            new EntityPropertyDescriptor("capacity_size_2", "CompartmentCapacity.Size2", 
                                                                                typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentCapacityQuantityTitle, 
                                                                                BusinessUnitAliasTool.Size2),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size2Validator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = Size2Validator.Expression
                                                                            },
                                                                            new EntityPropertyDescriptor("capacity_size_3", "CompartmentCapacity.Size3", 
                                                                                typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentCapacityQuantityTitle, 
                                                                                BusinessUnitAliasTool.Size3),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size3Validator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = Size3Validator.Expression
                                                                            },
                                                                            new ClientPropertyDescriptor("quantity_percentage_size_1", "CompartmentQuantitiesPercentage.Size1", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentQuantityPercentageTitle,
                                                                                    BusinessUnitAliasTool.Size1),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size1Validator.Expression,
                                                                                IsQueryable = false,
                                                                                AllowSorting = true,
                                                                            },
                                                                            new ClientPropertyDescriptor("quantity_percentage_size_2", "CompartmentQuantitiesPercentage.Size2", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentQuantityPercentageTitle, 
                                                                                    BusinessUnitAliasTool.Size2),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size2Validator.Expression,
                                                                                IsQueryable = false,
                                                                                AllowSorting = true,
                                                                            },
                                                                            new ClientPropertyDescriptor("quantity_percentage_size_3", "CompartmentQuantitiesPercentage.Size3", "", typeof(CompartmentContents))
                                                                            {
                                                                                AllowGrouping = true,
                                                                                Title = string.Format(ProjectResources.CompartmentQuantityPercentageTitle, 
                                                                                    BusinessUnitAliasTool.Size3),
                                                                                Type = typeof(double),
                                                                                FormatExpression = Size3Validator.Expression,
                                                                                IsQueryable = false,
                                                                                AllowSorting = true,
                                                                            },
                                                                            new RelatedEntityPropertyDescriptor("equipment_type_id_string", "EquipmentType", 
                                                                                typeof(CompartmentContents))
                                                                            {
                                                                                Title = ProjectResources.EquipmentTypeTitle, 
                                                                                Type = typeof(EquipmentType),
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<EquipmentType>),
                                                                                DescriberProperties = EntityDescriber.GetDescriberProperties<EquipmentType>("EquipmentType"),
                                                                                AllowMassEdit = false
                                                                            },
                                                                            new RelatedEntityPropertyDescriptor("equipment_id_string", "Equipment", 
                                                                                typeof(CompartmentContents))
                                                                            {
                                                                                Title = ProjectResources.EquipmentTitle, 
                                                                                Type = typeof(Equipment),
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Equipment>),
                                                                                DescriberProperties = EntityDescriber.GetDescriberProperties<Equipment>("Equipment"),
                                                                                AllowMassEdit = false
                                                                            },
                                                                            new RelatedEntityListPropertyDescriptor("contained_skus_string",
                                                                                "CompartmentSkuCollection",
                                                                                typeof(CompartmentContents), typeof(SKU))
                                                                            {
                                                                                Title = ProjectResources.ContainedSKUsTitle,
                                                                                IsQueryable = false,
                                                                                AllowMassEdit = false
                                                                            },
                                                                        };

        #region Properties
        /// <summary>
        /// The only options object this class supplies. The getter creates a new
        /// CompartmentContentsPropertyOptions on every read, so Initialize receives a fresh object.
        /// </summary>
        private CompartmentContentsPropertyOptions _savePropertyOptions
        {
            get
            {
                // A new instance per read means changes made to one returned object never appear
                // in the next read.
                var options = new CompartmentContentsPropertyOptions();
                // EnableAllProperties is applied before the object is returned, so no caller sees
                // it with any property disabled.
                options.EnableAllProperties();

                return options;
            }
        }
        #endregion
    }
}
