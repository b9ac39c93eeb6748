/*
 * Describes the two fields of a depot open/close detail: the days of the week and the daily open
 * and close time, both read from its DailyTimePeriod. Unlike the Account list, it calls Initialize
 * with false as the third argument and addCustomPropertyOptions set to true. Its options enable
 * every property.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Evaluates PropertyDescriptors for the DepotOpenCloseDetail object
    /// </summary>
    public class DepotOpenCloseDetailPropertyDescriptorList : EntityPropertyDescriptorList<DepotOpenCloseDetail>
    {
        /// <summary>
        /// Both descriptors read from DailyTimePeriod: the first binds its DaysOfWeek member, the
        /// second the whole period, which also has mass editing disabled. Neither is sortable or
        /// queryable.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                {
                    new EntityPropertyDescriptor("days", "DailyTimePeriod.DaysOfWeek", typeof(DepotOpenCloseDetail))
                    {
                        // Days are a DayOfWeekFlags value drawn through the IDaysOfTheWeekRenderer
                        // template type.
                        Title = ProjectResources.DaysOfTheWeekCaption,
                        Type = typeof(DayOfWeekFlags),
                        AllowSorting = false,
                        DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                        IsQueryable = false
                    },
                    new EntityPropertyDescriptor("open_close_time", "DailyTimePeriod", typeof(DepotOpenCloseDetail))
                    {
                        Title = ProjectResources.OpenCloseTimeCaption,
                        Type = typeof(DailyTimePeriod),
                        AllowSorting = false,
                        AllowMassEdit = false,
                        IsQueryable = false
                    },  
                }; // property descriptors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">IUnityContainer object</param>
        /// <param name="regionContext">A SingleRegionContext to use when populating the PropertyDescriptors</param>
        public DepotOpenCloseDetailPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, false, addCustomPropertyOptions: true);
        }

        /// <summary>
        /// PropertyOptions defining what options are enabled/disabled
        /// </summary>
        private OpenCloseDetailPropertyOptions _savePropertyOptions
        {
            // A new options object is built on each read, with every property enabled.
            get
            {
                OpenCloseDetailPropertyOptions savePropertyOptions = new OpenCloseDetailPropertyOptions();
                savePropertyOptions.EnableAllProperties();
                
                return savePropertyOptions;
            }
        }
    }
}
