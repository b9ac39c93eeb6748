/*
 * Derives the stop columns used in strategic planning from the general stop property descriptor
 * list. Construction first removes the stop descriptors that planning does not support. It then
 * retitles the cycle and remaining quantity columns with the strategic size aliases. Next it hides
 * the strategic descriptors from list view and plot info while keeping them in the list. Finally
 * it removes the hazmat type flags descriptor when the base list created one. Removal, titling and
 * hiding all act on descriptor fields inherited from the base list.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors
{
    public class StrategicStopPropertyDescriptorList : StopPropertyDescriptorList
    {
        /// <summary>
        /// The base constructor has already built every descriptor field, so the removal and
        /// retitling calls here act on populated descriptors.
        /// </summary>
        public StrategicStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            RemovePropertiesForPlanning();

            ChangeColumnTitlesForPlanningProperties();

            // Unlike the removed descriptors, these stay in the list and remain usable. They are
            // simply never shown as list view columns or plot info entries.
            _strategicPropertyDescriptors.ForEach(pd =>
                {
                    pd.ListViewDisplay = DisplayMode.HideAlways;
                    pd.PlotInfoDisplay = DisplayMode.HideAlways;
                });

            // The field may be null, so the descriptor is removed only when the base list created
            // it.
            if (_hazmatTypeFlags != null)
            {
                RemovePropertyDescriptor(_hazmatTypeFlags.Identifier);
            }
        }

        /// <summary>
        /// Remove those properties which are not yet supported for planning.
        /// </summary>
        public void RemovePropertiesForPlanning()
        {
            // Grouped descriptors contribute each member separately. Quantity groups give Size1,
            // Size2 and Size3, and time display groups give local date-time, local time, region
            // date-time and region time. Each of these variants must be listed on its own to
            // disappear completely. A few descriptors, such as `_totalPlannedFixedServiceTime` and
            // `_isUnserviceable`, appear twice in the list.
            List<EntityPropertyDescriptor> list = new List<EntityPropertyDescriptor>() { _netRevenue, _contact, _alternateContact, _specialInstructions, _isCancelled, _cancelledReasonCodeId,
            _consignee, _plannedTotalDeliveryCategory1Quantities.Size1, _plannedTotalDeliveryCategory1Quantities.Size2,
            _plannedTotalDeliveryCategory1Quantities.Size3, _plannedTotalDeliveryCategory2Quantities.Size1, _plannedTotalDeliveryCategory2Quantities.Size2,
            _plannedTotalDeliveryCategory2Quantities.Size3, _plannedTotalDeliveryCategory3Quantities.Size1, _plannedTotalDeliveryCategory3Quantities.Size2,
            _plannedTotalDeliveryCategory3Quantities.Size3, _departureTimeQuality, _distanceToDifference, _distanceToQuality, _engineHours, _engineHoursTo, _hasSignature,
            _plannedTotalPickupCategory1Quantities.Size1, _plannedTotalPickupCategory1Quantities.Size2, _plannedTotalPickupCategory1Quantities.Size3,
            _plannedTotalPickupCategory2Quantities.Size1, _plannedTotalPickupCategory2Quantities.Size2, _plannedTotalPickupCategory2Quantities.Size3,
            _plannedTotalPickupCategory3Quantities.Size1, _plannedTotalPickupCategory3Quantities.Size2, _plannedTotalPickupCategory3Quantities.Size3, _plannedArrivalTime, 
            _plannedArrivalTimeDisplayGroup.LocalDateTime, _plannedArrivalTimeDisplayGroup.LocalTime, _plannedArrivalTimeDisplayGroup.RegionDateTime,
            _plannedArrivalTimeDisplayGroup.RegionTime, _plannedDepartureTime, _plannedDepartureTimeDisplayGroup.LocalDateTime, _plannedDepartureTimeDisplayGroup.LocalTime,
            _plannedDepartureTimeDisplayGroup.RegionDateTime, _plannedDepartureTimeDisplayGroup.RegionTime,
            _plannedDistanceTo, _plannedDistanceGraph, _plannedMissedServiceWindowDuration, _plannedRemainingQuantities.Size1, _plannedRemainingQuantities.Size2,
            _plannedRemainingQuantities.Size3, _plannedSequenceNumber, _plannedServiceStartTime, _plannedServiceTimeStartDisplayGroup.LocalDateTime,
            _plannedServiceTimeStartDisplayGroup.LocalTime, _plannedServiceTimeStartDisplayGroup.RegionDateTime, _plannedServiceTimeStartDisplayGroup.RegionTime,
            _plannedTravelTimeTo, _serviceStartTime, _serviceTimeStartDisplayGroup.LocalDateTime, _serviceTimeStartDisplayGroup.LocalTime,
            _serviceTimeStartDisplayGroup.RegionDateTime, _serviceTimeStartDisplayGroup.RegionTime, _serviceWindowImportance, _skipSignature, _stopReasonCodeId,
            _state, _isSuspended, _totalDeliveryDamagedQuantityDescriptors.Size1, _totalDeliveryDamagedQuantityDescriptors.Size2,
            _totalDeliveryDamagedQuantityDescriptors.Size3, _totalDeliveryOverQuantityDescriptors.Size1, _totalDeliveryOverQuantityDescriptors.Size2,
            _totalDeliveryOverQuantityDescriptors.Size3, _totalDeliveryShortQuantityDescriptors.Size1, _totalDeliveryShortQuantityDescriptors.Size2,
            _totalDeliveryShortQuantityDescriptors.Size3, _deliveryQuantitiesDifference.Size1, _deliveryQuantitiesDifference.Size2, _deliveryQuantitiesDifference.Size3,
            _deliveryQuantitiesPercentageDifference.Size1, _deliveryQuantitiesPercentageDifference.Size2, _deliveryQuantitiesPercentageDifference.Size3,
            _totalPickupDamagedQuantityDescriptors.Size1, _totalPickupDamagedQuantityDescriptors.Size2, _totalPickupDamagedQuantityDescriptors.Size3,
            _totalPickupOverQuantityDescriptors.Size1, _totalPickupOverQuantityDescriptors.Size2, _totalPickupOverQuantityDescriptors.Size3,
            _totalPickupShortQuantityDescriptors.Size1, _totalPickupShortQuantityDescriptors.Size2, _totalPickupShortQuantityDescriptors.Size3,
            _pickupQuantitiesDifference.Size1, _pickupQuantitiesDifference.Size2, _pickupQuantitiesDifference.Size3,
            _pickupQuantitiesPercentageDifference.Size1, _pickupQuantitiesPercentageDifference.Size2, _pickupQuantitiesPercentageDifference.Size3,
            _totalPlannedFee, _totalPlannedFixedServiceTime, _plannedPickupQuantities.Size1, _plannedPickupQuantities.Size2, _plannedPickupQuantities.Size3,
            _totalPlannedServiceTime, _totalPlannedServiceTimeGraph, _totalPlannedFixedServiceTime, _totalPlannedVariableServiceTime, _isUnserviceable, _isUnserviceable,
            _unserviceableReasonCodeId, _uploadSelectors, _planVersion, _beginDateValue, _endDateValue, _fuelUsed, _fuelUsedTo, _ordersLocked, _plannedMissedServiceWindowGraph,
            _localizedState, _plannedDeliveryQuantities.Size1, _plannedDeliveryQuantities.Size2, _plannedDeliveryQuantities.Size3, _maxUrgency, _workerRestrictions, _templateStopSequenceNumber };

            // Removal goes through each descriptor's identifier rather than the instance, one call
            // per list entry.
            list.ForEach(d => RemovePropertyDescriptor(d.Identifier));
        }

        /// <summary>
        /// Changes the column titles for planning properties so that they use the strategic size aliases.
        /// </summary>
        public void ChangeColumnTitlesForPlanningProperties()
        {
            // The alias fills the placeholder of the cycle quantities title format. For example, a
            // format of "Total cycle {0}" with the alias "Cases" gives "Total cycle Cases". The
            // same format is used for all three sizes, so only the alias differs between the
            // columns.
            _deliveryQuantities.Size1.Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize1Alias);
            _deliveryQuantities.Size2.Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize2Alias);
            _deliveryQuantities.Size3.Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize3Alias);

            // This column counts recurring orders in planning, so it takes a title specific to
            // recurring orders instead of the general stop one.
            _numberOfOrders.Title = ProjectResources.NumberOfRecurringOrdersTitle;
            // Here the resource text is not a format itself: " {0}" is appended, so the alias
            // always follows after a space. For example, "Remaining" with the alias "Cases" gives
            // "Remaining Cases". Any braces inside the resource text would also be read as format
            // items.
            _remainingQuantities.Size1.Title = string.Format(ProjectResources.RemainingQuantitiesTitle + " {0}", BusinessUnitAliasTool.StrategicSize1Alias);
            _remainingQuantities.Size2.Title = string.Format(ProjectResources.RemainingQuantitiesTitle + " {0}", BusinessUnitAliasTool.StrategicSize2Alias);
            _remainingQuantities.Size3.Title = string.Format(ProjectResources.RemainingQuantitiesTitle + " {0}", BusinessUnitAliasTool.StrategicSize3Alias);

            // The remaining capacity graph titles use a format resource with a placeholder, one
            // per strategic size alias, matching the quantity columns above.
            _remainingSize1Graph.Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.StrategicSize1Alias);
            _remainingSize2Graph.Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.StrategicSize2Alias);
            _remainingSize3Graph.Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.StrategicSize3Alias);
        }
    }
}
