/*
 * Recurring-order descriptor list whose constructor adds nothing of its own. It holds a private
 * helper that strips planning-related columns by identifier, working on descriptors declared
 * outside this class.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RecurringOrderUnassignedPropertyDescriptorList : RecurringOrderPropertyDescriptorList
    {
        public RecurringOrderUnassignedPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
        }

        /// <summary>
        /// Removes each listed descriptor by matching its Identifier. It then drops the created_by
        /// and created_time entries by their literal identifiers.
        /// </summary>
        private void RemoveColumnsForPlanning()
        {
            var planningColumns = new List<EntityPropertyDescriptor>
            {
                _currentServicePattern,
                _dailyFrequency,
                _deliveryDays,
                _deliveryWeeks,
                LocationPhoneNumberCollection,
                _numberOfStops,
                _previousWeek,
                _startDayIndex,
                _startWeekIndex,
                _serviceTime,
                _serviceTimeType,
                _territoryDescription,
                _territoryId,
                _timeWindowType,
                _weeklyFrequency
            };
            // ForEach runs over a separately built list, so removing descriptors from this object
            // does not disturb the iteration.
            planningColumns.ForEach(d => RemovePropertyDescriptor(d.Identifier));
            RemovePropertyDescriptor("created_by");
            RemovePropertyDescriptor("created_time");
        }
    }
}
