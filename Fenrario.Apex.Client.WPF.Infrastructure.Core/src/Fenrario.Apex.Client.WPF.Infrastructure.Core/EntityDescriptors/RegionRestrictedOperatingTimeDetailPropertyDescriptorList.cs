/*
 * Fixed descriptor set for a region's restricted operating-time detail: the days-of-week flags and
 * the daily start/end period, both unsortable and not queryable. The parameterless constructor
 * passes the list, together with an options object that has every property enabled, to Initialize.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RegionRestrictedOperatingTimeDetailPropertyDescriptorList
        : EntityPropertyDescriptorList<RegionRestrictedOperatingTimeDetail>
    {
        /// <summary>
        /// Filled by a field initializer, so the list is complete before the constructor body calls
        /// Initialize.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("days", "RestrictedTimePeriod.DaysOfWeek", typeof (RegionRestrictedOperatingTimeDetail))
            {
                // The days entry binds through the path RestrictedTimePeriod.DaysOfWeek and draws
                // its DayOfWeekFlags value with an IDaysOfTheWeekRenderer template.
                Title = ProjectResources.DaysOfTheWeekCaption,
                Type = typeof (DayOfWeekFlags),
                AllowSorting = false,
                DisplayDataTemplateType = typeof (IDaysOfTheWeekRenderer),
                IsQueryable = false
            },
            new EntityPropertyDescriptor("open_close_time", "RestrictedTimePeriod", typeof(RegionRestrictedOperatingTimeDetail))
            {
                Title = ProjectResources.RestrictionStartEndTimeCaption,
                Type = typeof(DailyTimePeriod),
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false
            }
        };

        #region construction

        public RegionRestrictedOperatingTimeDetailPropertyDescriptorList()
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        /// Each get builds a new options object with all properties enabled, so the instance passed
        /// to Initialize is never shared.
        /// </summary>
        private OpenCloseDetailPropertyOptions _savePropertyOptions
        {
            get
            {
                var result = new OpenCloseDetailPropertyOptions();
                result.EnableAllProperties();
                return result;
            }
        }

        #endregion

    }
}
