/*
 * Describes the three columns of a time-window client detail: the days of the week, the daily
 * open/close period and the list of service windows. None of the three can be sorted or queried,
 * and the open/close and service-window columns also cannot be mass-edited. The open/close column
 * binds through a nested path, OpenCloseDetail.DailyTimePeriod, while the other two bind directly
 * to properties of the detail. Unlike the type-level lists, this list passes no save options to
 * Initialize.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     The list of TimeWindowClientDetail PropertyDescriptors
    /// </summary>
    public class TimeWindowClientDetailPropertyDescriptorList : EntityPropertyDescriptorList<
        TimeWindowClientDetail>
    {
        /// <summary>
        ///     List of <see cref="EntityPropertyDescriptor" />
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("days", "DaysOfWeek", typeof(TimeWindowClientDetail))
            {
                // Binds to DaysOfWeek and renders through the days-of-the-week renderer. Unlike
                // the service-time days column, it sets no filter, grouping or editing flags, so
                // those stay at the descriptor's defaults.
                Title = ProjectResources.DaysOfTheWeekCaption,
                Type = typeof(DayOfWeekFlags),
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false
            },

            new EntityPropertyDescriptor("open_close_time", "OpenCloseDetail.DailyTimePeriod",
                typeof(TimeWindowClientDetail))
            {
                Title = ProjectResources.OpenCloseTimeCaption,
                Type = typeof(DailyTimePeriod),
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false
            },

            new EntityPropertyDescriptor("service_windows", "ServiceWindows", typeof(TimeWindowClientDetail))
            {
                Title = ProjectResources.ServiceWindowsCaption,
                Type = typeof(List<ServiceWindowDetail>),
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IServiceWindowsRenderer),
                AllowMassEdit = false,
                IsQueryable = false
            }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeWindowClientDetailPropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public TimeWindowClientDetailPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Null goes where the other lists pass save options, followed by the same false and
            // true flags that ServiceTimeDetailPropertyDescriptorList passes. _propertyDescriptors
            // is already filled here because field initializers run before the base constructor.
            Initialize(_propertyDescriptors, null, false, true);
        }
    }
}
