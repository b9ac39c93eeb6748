/*
 * Builds the set of property descriptors that describe a LineItem's fields. The constructor first
 * puts together a list of plain, related-entity, localized and reason-code descriptors, and adds a
 * hazmat descriptor when the system option for it is on. It hands that list to the base Initialize
 * together with options that enable every property. Only after that does it add the quantity
 * groups, the quantity input timestamp descriptors and, if the current business unit uses line
 * items, two sets of restrictiveness descriptors. The injected region context is stored first
 * because the hazmat helper reads it while the list is still being built.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptor list for LineItem entities; all of its setup happens in the constructor, and
    /// after that it relies only on the base list's behavior.
    /// </summary>
    public class LineItemPropertyDescriptorList : EntityPropertyDescriptorList<LineItem>
    {
        /// <summary>
        /// The regional context of the descriptor list.
        /// </summary>
        private readonly SingleRegionContext _regionContext;

        /// <summary>
        /// The container must be able to resolve SystemInfo, because the hazmat option is checked
        /// during construction, and regionContext is passed to the base and also kept here.
        /// </summary>
        public LineItemPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Must be assigned before CreateHazmatClassDescriptor runs further down, since that
            // helper reads the business unit's default country from this field.
            _regionContext = regionContext;
            // In each descriptor the first argument matches the snake_case key in the comment
            // above it. The second matches a LineItem member name. The sku descriptor passes null
            // as its last argument, while package_type and product_type pass a dotted path through
            // SKU, such as "SKU.PackageType".
            _propertyDescriptors = new List<EntityPropertyDescriptor>()
            {
                // identifier
                new EntityPropertyDescriptor("identifier", "Identifier", typeof(LineItem))
                {
                    // Of the descriptors set up here, identifier is the only one locked to the
                    // left of the grid with column sort index 0, and it is excluded from mass
                    // edit.
                    AllowMassEdit = false,
                    DisplayDataTemplateType = null,
                    IsQueryable = true,
                    Title = ProjectResources.IdentifierTitle,
                    Type = typeof(string),
                    ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.Left,
                    ListColumnSortIndex = 0
                },

                // sku
                new RelatedEntityPropertyDescriptor("sku", "SKU", typeof(LineItem), null)
                {
                    Title = ProjectResources.SKUTitle,
                    Type = typeof(SKU),
                    IsQueryable = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<SKU>),
                    DescriberProperties = EntityDescriber.GetDescriberProperties<SKU>("SKU")
                },

                // package_type
                new RelatedEntityPropertyDescriptor("package_type", "PackageType", typeof(LineItem), "SKU.PackageType")
                {
                    Title = ProjectResources.PackageTypeTitle,
                    Type = typeof(PackageType),
                    IsQueryable = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<PackageType>),
                    DescriberProperties = EntityDescriber.GetDescriberProperties<PackageType>("PackageType")
                },

                // product_type
                new RelatedEntityPropertyDescriptor("product_type", "ProductType", typeof(LineItem), "SKU.ProductType")
                {
                    Title = ProjectResources.ProductTypeTitle,
                    Type = typeof(ProductType),
                    IsQueryable = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ProductType>),
                    DescriberProperties = EntityDescriber.GetDescriberProperties<ProductType>("ProductType")
                },

                // type
                new EntityPropertyDescriptor("type", "Type", typeof(LineItem))
                {
                    Title = ProjectResources.LineItemTypeTitle,
                    Type = typeof(LineItemType),
                    ListViewDisplay = DisplayMode.Hide,
                    PlotInfoDisplay = DisplayMode.Hide
                },

                // localized_line_item_type
                new LocalizedPropertyDescriptor("localized_line_item_type", "LineItemType", typeof(LineItem), typeof(string), "")
                {
                    Title = ProjectResources.LineItemTypeTitle,
                    Type = typeof(LineItemType),
                    IsQueryable = false
                },

                // localized_quantity_input_quality
                new LocalizedPropertyDescriptor("localized_quantity_input_quality", "QuantityInputQuality", typeof(LineItem), typeof(string), "")
                {
                    Title = ProjectResources.QuantityInputQualityTitle,
                    Type = typeof(QuantityInputQuality)
                },

                // reason_code_quantities
                new EntityPropertyDescriptor("reason_code_quantities", "QuantitiesReasonCodeDescription", typeof(LineItem))
                {
                    Title = ProjectResources.QuantitiesReasonCodeTitle,
                    Type = typeof(string)
                },

                // reason_code_over
                new EntityPropertyDescriptor("reason_code_over", "OverQuantitiesReasonCodeDescription", typeof(LineItem))
                {
                    Title = ProjectResources.OverReasonCodeTitle,
                    Type = typeof(string)
                },

                // reason_code_short
                new EntityPropertyDescriptor("reason_code_short", "ShortQuantitiesReasonCodeDescription", typeof(LineItem))
                {
                    Title = ProjectResources.ShortReasonCodeTitle,
                    Type = typeof(string)
                },

                // reason_code_damaged
                new EntityPropertyDescriptor("reason_code_damaged", "DamagedQuantitiesReasonCodeDescription", typeof(LineItem))
                {
                    Title = ProjectResources.DamagedReasonCodeTitle,
                    Type = typeof(string)
                }
            };

            // If the DisplayHazmatColumnInGrids option is enabled, add the hazmat property to the
            // available properties to display for the line items.
            //
            var systemInfo = container.Resolve<SystemInfo>();
            // The hazmat descriptor is appended to the end of the initial list only when this
            // option is on, so it is included in the Initialize call below and not added
            // afterward.
            if (systemInfo.DisplayHazmatColumnInGrids())
            {
                // Runs while _regionContext is already set, so the title choice can depend on the
                // business unit's default country.
                _propertyDescriptors.Add(CreateHazmatClassDescriptor());
            }

            // Passes the assembled list and a fresh all-enabled options object; every descriptor
            // added after this call goes through the base Add instead of this list. The seven
            // quantity groups that follow use two overloads: "quantities" passes the longer
            // argument list with "created_by", and the others pass only a flag and a display mode.
            // The difference and percentage-difference groups are passed DisplayMode.Hide, and the
            // rest are passed DisplayMode.Show.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);

            // quantities
            AddQuantitiesPropertyDescriptors(
                "quantities",
                "Quantities",
                ProjectResources.QuantitiesTitle,
                false,
                "created_by",
                true,
                "",
                true,
                DisplayMode.Default,
                DisplayMode.Default);

            // planned_quantities
            AddQuantitiesPropertyDescriptors(
                "planned_quantities",
                "PlannedQuantities",
                ProjectResources.PlannedQuantitiesTitle,
                true,
                DisplayMode.Show);

            // quantities_difference
            AddQuantitiesPropertyDescriptors(
                "quantities_difference",
                "QuantitiesDifference",
                ProjectResources.QuantitiesDifferenceTitle,
                true,
                DisplayMode.Hide);

            // over_quantities
            AddQuantitiesPropertyDescriptors(
                "over_quantities",
                "OverQuantities",
                ProjectResources.OverQuantitiesTitle,
                true,
                DisplayMode.Show);

            // short_quantities
            AddQuantitiesPropertyDescriptors(
                "short_quantities",
                "ShortQuantities",
                ProjectResources.ShortQuantitiesTitle,
                true,
                DisplayMode.Show);

            // damaged_quantities
            AddQuantitiesPropertyDescriptors(
                "damaged_quantities",
                "DamagedQuantities",
                ProjectResources.DamagedQuantitiesTitle,
                true,
                DisplayMode.Show);

            // quantities_percentage_difference
            AddQuantitiesPropertyDescriptors(
                "quantities_percentage_difference",
                "QuantitiesPercentageDifference",
                ProjectResources.QuantitiesPercentageDifferenceTitle,
                true,
                DisplayMode.Hide);

            // The returned set exposes four descriptors for the quantity input timestamp, region
            // time, region date-time, local time and local date-time, and all four are added
            // below.
            var dateTimeDescriptors = CreateDateTimeDisplayGroupPropertyDescriptorSet(
                "quantity_input_timestamp",
                "QuantityInputTimestamp",
                "QuantityInputTimestampDisplayGroup",
                true,
                true,
                DisplayMode.Show,
                DisplayMode.Show,
                false);

            // These are added in a fixed order: region variants before local ones, and time before
            // date-time within each.
            Add(dateTimeDescriptors.RegionTime);
            Add(dateTimeDescriptors.RegionDateTime);
            Add(dateTimeDescriptors.LocalTime);
            Add(dateTimeDescriptors.LocalDateTime);

            // This check reads the static SingleRegionContext.Current and not the _regionContext
            // stored above, so it follows whatever context is current at construction time.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                // Built with the same arguments as the unassigned set below apart from key, member
                // name and title. Each set yields three size descriptors.
                var restrictivenessDescriptors = CreateRestrictivePropertyDescriptors(
                    "restrictiveness",
                    "Restrictiveness",
                    ProjectResources.RestrictivenessTitle,
                    string.Empty,
                    true,
                    DisplayMode.Default,
                    DisplayMode.Default);

                var unassignedRestrictivenessDescriptors = CreateRestrictivePropertyDescriptors(
                    "unassignedRestrictiveness",
                    "UnassignedRestrictiveness",
                    ProjectResources.UnassignedRestrictivenessTitle,
                    string.Empty,
                    true,
                    DisplayMode.Default,
                    DisplayMode.Default);

                // All six size descriptors are added: Size1 to Size3 of restrictiveness first,
                // then Size1 to Size3 of unassigned restrictiveness.
                Add(restrictivenessDescriptors.Size1);
                Add(restrictivenessDescriptors.Size2);
                Add(restrictivenessDescriptors.Size3);
                Add(unassignedRestrictivenessDescriptors.Size1);
                Add(unassignedRestrictivenessDescriptors.Size2);
                Add(unassignedRestrictivenessDescriptors.Size3);
            }
        }

        #region Private Fields

        /// <summary>
        /// Filled once by the constructor and passed to Initialize; the hazmat descriptor is the
        /// only addition made to it after the initializer.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors;

        #endregion

        #region Private Properties

        /// <summary>
        /// Each read builds a new LineItemPropertyOptions with all properties enabled, so nothing
        /// is cached or shared between accesses.
        /// </summary>
        private LineItemPropertyOptions _savePropertyOptions
        {
            get
            {
                LineItemPropertyOptions options = new LineItemPropertyOptions();
                options.EnableAllProperties(null);
                return options;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Chooses the column title by country. Example: if the default country's ISO3Abbr is
        /// "CAN", the dangerous goods title is used; if it is "USA", or there is no default
        /// country, the hazmat title stays.
        /// </summary>
        private EntityPropertyDescriptor CreateHazmatClassDescriptor()
        {
            var hazmatClassesTitle = ProjectResources.HazmatClassificationsTitle;
            var defaultCountry = _regionContext.BusinessUnit.DefaultCountry;
            if (defaultCountry != null && !defaultCountry.ISO3Abbr.Equals("USA"))
            {
                hazmatClassesTitle = ProjectResources.DangerousGoodsClassificationsTitle;
            }

            // The value type is the NetworkHazmatTypeFlags type. It is drawn by the
            // IHazmatRenderer template, shown in plot info, and kept out of mass edit.
            return new EntityPropertyDescriptor("hazmat_type_flags", "HazmatTypeFlags", typeof(LineItem))
            {
                Title = hazmatClassesTitle,
                Type = typeof(NetworkHazmatTypeFlags),
                PlotInfoDisplay = DisplayMode.Show,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IHazmatRenderer),
            };
        }

        #endregion
    }
}
