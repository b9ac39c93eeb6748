/*
 * Builds the route column set for strategic planning by taking the full route descriptor set from
 * the base class and narrowing it in the constructor. The constructor first keeps only the columns
 * GetStrategicColumns returns. It then retitles the quantity, fee, capacity, runtime, cost and
 * graph columns using the three strategic size aliases and three category aliases of the business
 * unit. Next it sets a group of strategic descriptors to DisplayMode.None for the list view, and
 * last it drops the hazmat descriptor. Both rebuild steps copy the collection, work on the copy,
 * then clear this collection and refill it from the copy, so each later step sees only what the
 * earlier ones kept.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Base.SystemExtensions;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors
{
    /// <summary>
    /// Inherits every descriptor field and list operation used below from
    /// RoutePropertyDescriptorList; this class only reshapes that inherited set once, at
    /// construction.
    /// </summary>
    public class StrategicRoutePropertyDescriptorList : RoutePropertyDescriptorList
    {
        /// <summary>
        /// The base constructor runs first and fills the collection and the descriptor fields read
        /// below, so every step here works on an already populated list.
        /// </summary>
        public StrategicRoutePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Filtering comes before retitling, so the snapshot taken in
            // ChangeColumnTitlesForPlanningProperties holds only strategic columns.
            RemoveNonStrategicColumns();
            // Runs on the filtered set; the titles it builds depend on the current business unit
            // aliases at construction time, so a later alias change is not reflected here.
            ChangeColumnTitlesForPlanningProperties();

            // This step runs after both rebuilds, so it acts on descriptor objects that have
            // already been filtered and retitled. The descriptors stay in the collection, and only
            // their list view display mode is set to None.
            _strategicRoutePropertyDescriptors.ForEach(pd => pd.ListViewDisplay = DisplayMode.None);

            // The hazmat descriptor is removed only when the base set that field; a null field
            // means there is nothing to remove.
            if(_hazmatTypeFlags != null)
            {
                // Removal is by identifier and comes last, so the hazmat column is dropped even
                // when GetStrategicColumns kept it.
                RemovePropertyDescriptor(_hazmatTypeFlags.Identifier);
            }
        }

        /// <summary>
        /// Reduces the collection to the columns GetStrategicColumns selects, keeping the order in
        /// which that method returns them.
        /// </summary>
        private void RemoveNonStrategicColumns()
        {
            // The filter receives a copy of the current contents, and its result is held in a
            // separate list, so the Clear below does not empty the list being re-added.
            List<EntityPropertyDescriptor> strategicColumns = GetStrategicColumns(this.ToList());

            // The collection is emptied before the refill so that no column GetStrategicColumns
            // left out survives, and so that none is added twice.
            Clear();

            // After this the collection holds exactly the filtered descriptors; an empty filter
            // result leaves it empty.
            AddRange(strategicColumns);
        }

        /// <summary>
        /// Gives each planning column a title built from a resource text and one or more business
        /// unit aliases. Every title is applied against one snapshot, and this collection is then
        /// rebuilt from that snapshot.
        /// </summary>
        private void ChangeColumnTitlesForPlanningProperties()
        {
            // The snapshot is taken after filtering, so it holds only the strategic columns, and
            // it is passed to every SetStrategicPlanningAlias call below.
            var strategicColumns = this.ToList();

            // Each size alias is read once, so every group below uses the same three values.
            // Size1Alias goes with each Size1 descriptor, Size2Alias with Size2, and Size3Alias
            // with Size3.
            string size1Alias = BusinessUnitAliasTool.StrategicSize1Alias;
            string size2Alias = BusinessUnitAliasTool.StrategicSize2Alias;
            string size3Alias = BusinessUnitAliasTool.StrategicSize3Alias;

            // The pickup quantity descriptors come from the static
            // CalculatedRouteValuesPropertyDescriptorList, not from an instance field, and are
            // keyed by identifier like every other column.
            SetStrategicPlanningAlias(strategicColumns, CalculatedRouteValuesPropertyDescriptorList.PickupQuantities.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CycleQuantityPickupTitle, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, CalculatedRouteValuesPropertyDescriptorList.PickupQuantities.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CycleQuantityPickupTitle, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, CalculatedRouteValuesPropertyDescriptorList.PickupQuantities.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CycleQuantityPickupTitle, size3Alias));

            // The total fee title has no size part, so the resource text is passed as it is, with
            // no formatting.
            SetStrategicPlanningAlias(strategicColumns, CalculatedRouteValuesPropertyDescriptorList.TotalFee.Identifier,
                ProjectResources.TotalFeeTitle);

            // Capacity titles use the same pattern as the other size groups: one format resource
            // with the size alias in {0}, applied once per size.
            SetStrategicPlanningAlias(strategicColumns, _capacityQuantities.Size1.Identifier,
                StringExtensions.Format(ProjectResources.EquipmentCapacityQuantityTitle, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _capacityQuantities.Size2.Identifier,
                StringExtensions.Format(ProjectResources.EquipmentCapacityQuantityTitle, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _capacityQuantities.Size3.Identifier,
                StringExtensions.Format(ProjectResources.EquipmentCapacityQuantityTitle, size3Alias));

            // The maximum runtime column gets a plain caption with no alias.
            SetStrategicPlanningAlias(strategicColumns, _maximumRuntime.Identifier, ProjectResources.MaxTimeCaption);

            // The three average planned cost descriptors are separate fields rather than a
            // Size1/Size2/Size3 group, but they are paired with the size aliases in the same
            // order.
            SetStrategicPlanningAlias(strategicColumns, _averagePlannedCostPerQuantitySize1.Identifier,
                StringExtensions.Format(ProjectResources.AveragePlannedCostPerQuantityFormat, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _averagePlannedCostPerQuantitySize2.Identifier,
                StringExtensions.Format(ProjectResources.AveragePlannedCostPerQuantityFormat, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _averagePlannedCostPerQuantitySize3.Identifier,
                StringExtensions.Format(ProjectResources.AveragePlannedCostPerQuantityFormat, size3Alias));

            // The compartment contents graph columns are titled per size through the graph title
            // format.
            SetStrategicPlanningAlias(strategicColumns, _compartmentContentsSize1Data.Identifier,
                StringExtensions.Format(ProjectResources.CompartmentContentsGraphTitle, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _compartmentContentsSize2Data.Identifier,
                StringExtensions.Format(ProjectResources.CompartmentContentsGraphTitle, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _compartmentContentsSize3Data.Identifier,
                StringExtensions.Format(ProjectResources.CompartmentContentsGraphTitle, size3Alias));

            // Planned running capacity load titles use the planned load graph format, which also
            // takes one size alias.
            SetStrategicPlanningAlias(strategicColumns, _plannedRunningCapacityLoadQuantities.Size1.Identifier,
                StringExtensions.Format(ProjectResources.PlannedLoadQuantitiesGraphTitleFormat, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _plannedRunningCapacityLoadQuantities.Size2.Identifier,
                StringExtensions.Format(ProjectResources.PlannedLoadQuantitiesGraphTitleFormat, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _plannedRunningCapacityLoadQuantities.Size3.Identifier,
                StringExtensions.Format(ProjectResources.PlannedLoadQuantitiesGraphTitleFormat, size3Alias));

            // The doubled braces in the interpolated string leave a literal {0}, so the result is
            // the resource title, a space and a placeholder. For example, a title "T" with alias
            // "A" formats to "T A".
            string deliveryQuantityFormat = $"{ProjectResources.TotalPlannedDeliveryQuantitiesTitle} {{0}}";
            SetStrategicPlanningAlias(strategicColumns, _plannedDeliveryQuantities.Size1.Identifier,
                StringExtensions.Format(deliveryQuantityFormat, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _plannedDeliveryQuantities.Size2.Identifier,
                StringExtensions.Format(deliveryQuantityFormat, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _plannedDeliveryQuantities.Size3.Identifier,
                StringExtensions.Format(deliveryQuantityFormat, size3Alias));

            // Built the same way as the delivery format, with the pickup total title in place of
            // the delivery one.
            string pickupQuantityFormat = $"{ProjectResources.TotalPlannedPickupQuantitiesTitle} {{0}}";
            SetStrategicPlanningAlias(strategicColumns, _plannedPickupQuantities.Size1.Identifier,
                StringExtensions.Format(pickupQuantityFormat, size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _plannedPickupQuantities.Size2.Identifier,
                StringExtensions.Format(pickupQuantityFormat, size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _plannedPickupQuantities.Size3.Identifier,
                StringExtensions.Format(pickupQuantityFormat, size3Alias));

            // Appending " {0}" by concatenation gives the same shape as the interpolated formats
            // above. This pattern is used for all six over, short and damaged groups that follow.
            SetStrategicPlanningAlias(strategicColumns, _totalPickupOverQuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupOverQuantitiesTitle + " {0}", size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalPickupOverQuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupOverQuantitiesTitle + " {0}", size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalPickupOverQuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupOverQuantitiesTitle + " {0}", size3Alias));

            SetStrategicPlanningAlias(strategicColumns, _totalPickupShortQuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupShortQuantitiesTitle + " {0}", size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalPickupShortQuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupShortQuantitiesTitle + " {0}", size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalPickupShortQuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupShortQuantitiesTitle + " {0}", size3Alias));

            SetStrategicPlanningAlias(strategicColumns, _totalPickupDamagedQuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupDamagedQuantitiesTitle + " {0}", size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalPickupDamagedQuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupDamagedQuantitiesTitle + " {0}", size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalPickupDamagedQuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.TotalPickupDamagedQuantitiesTitle + " {0}", size3Alias));

            // The delivery over, short and damaged groups mirror the pickup ones, each pairing
            // Size1 to Size3 with the matching alias.
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryOverQuantityDescriptors.Size1.Identifier, 
                StringExtensions.Format(ProjectResources.TotalDeliveryOverQuantitiesTitle + " {0}", size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryOverQuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryOverQuantitiesTitle + " {0}", size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryOverQuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryOverQuantitiesTitle + " {0}", size3Alias));

            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryShortQuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryShortQuantitiesTitle + " {0}", size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryShortQuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryShortQuantitiesTitle + " {0}", size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryShortQuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryShortQuantitiesTitle + " {0}", size3Alias));

            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryDamagedQuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryDamagedQuantitiesTitle + " {0}", size1Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryDamagedQuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryDamagedQuantitiesTitle + " {0}", size2Alias));
            SetStrategicPlanningAlias(strategicColumns, _totalDeliveryDamagedQuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.TotalDeliveryDamagedQuantitiesTitle + " {0}", size3Alias));

            // CategoriesTitleFormat gets three arguments in this order: the delivery or pickup
            // quantities title, the size alias and the category alias. Each of the three category
            // fields is combined with each of the three sizes, giving nine titles per direction.
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory1QuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size1Alias, BusinessUnitAliasTool.Category1));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory1QuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size2Alias, BusinessUnitAliasTool.Category1));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory1QuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size3Alias, BusinessUnitAliasTool.Category1));

            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory2QuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size1Alias, BusinessUnitAliasTool.Category2));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory2QuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size2Alias, BusinessUnitAliasTool.Category2));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory2QuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size3Alias, BusinessUnitAliasTool.Category2));

            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory3QuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size1Alias, BusinessUnitAliasTool.Category3));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory3QuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size2Alias, BusinessUnitAliasTool.Category3));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalDeliveryCategory3QuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.DeliveryQuantitiesTitle, size3Alias, BusinessUnitAliasTool.Category3));

            // The pickup category titles mirror the delivery ones, with PickupQuantitiesTitle as
            // the first argument.
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory1QuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size1Alias, BusinessUnitAliasTool.Category1));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory1QuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size2Alias, BusinessUnitAliasTool.Category1));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory1QuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size3Alias, BusinessUnitAliasTool.Category1));

            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory2QuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size1Alias, BusinessUnitAliasTool.Category2));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory2QuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size2Alias, BusinessUnitAliasTool.Category2));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory2QuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size3Alias, BusinessUnitAliasTool.Category2));

            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory3QuantityDescriptors.Size1.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size1Alias, BusinessUnitAliasTool.Category3));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory3QuantityDescriptors.Size2.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size2Alias, BusinessUnitAliasTool.Category3));
            SetStrategicPlanningAlias(strategicColumns, _plannedTotalPickupCategory3QuantityDescriptors.Size3.Identifier,
                StringExtensions.Format(ProjectResources.CategoriesTitleFormat, ProjectResources.PickupQuantitiesTitle, size3Alias, BusinessUnitAliasTool.Category3));

            // The collection is emptied after all the titles are set, so the refill below takes
            // the snapshot as SetStrategicPlanningAlias left it.
            Clear();

            // Refills the collection in snapshot order. The constructor steps that follow act on
            // this rebuilt set.
            AddRange(strategicColumns);
        }
    }
}
