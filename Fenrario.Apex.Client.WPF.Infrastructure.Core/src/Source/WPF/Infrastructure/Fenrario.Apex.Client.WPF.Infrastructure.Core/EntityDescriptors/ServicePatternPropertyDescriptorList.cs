/*
 * Builds the property descriptors for service patterns and the options used when one is saved. The
 * descriptor list is filled by a field initializer, which in C# runs before the base constructor,
 * so the list is complete when the constructor hands it to the inherited Initialize. The
 * constructor also passes a fresh options object read from _savePropertyOptions. The class derives
 * straight from EntityPropertyDescriptorList, so no region descriptors are added and Initialize
 * receives exactly seven entries.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ServicePatternPropertyDescriptorList : EntityPropertyDescriptorList<ServicePattern>
    {
        /// <summary>
        /// A field initializer can only call static members, so CreateIdentifierPropertyDescriptor
        /// and CreateDescriptionPropertyDescriptor must be static members of a base class. The five
        /// descriptors after them all turn off auto filtering, mass editing and querying. Sorting
        /// is turned off only for the percent and days-of-week descriptors. The pattern type
        /// descriptor declares a string value but sets Type to ServicePatternType. The percent
        /// descriptor reads PercentQuantitiesPerVisitString while its Type is int[]. Days of week
        /// are shown through the IDaysOfTheWeekRenderer template.
        /// </summary>
        protected List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                            {
                                                                                CreateIdentifierPropertyDescriptor(),
                                                                                CreateDescriptionPropertyDescriptor(),
                                                                                new LocalizedPropertyDescriptor("localized_pattern_type", "PatternType", typeof (ServicePattern), typeof (string), string.Empty)
                                                                                    {
                                                                                        AllowAutoFilter = false,
                                                                                        AllowMassEdit = false,
                                                                                        IsQueryable = false,
                                                                                        Title =
                                                                                            ProjectResources
                                                                                                .ServicePatternTypeTitle,
                                                                                        Type = typeof (ServicePatternType)
                                                                                    },
                                                                                new ClientPropertyDescriptor("percent_quantities_per_visit", "PercentQuantitiesPerVisitString", "PercentQuantitiesPerVisit", typeof (ServicePattern), typeof (string))
                                                                                    {
                                                                                        Title = ProjectResources.PercentQuantitiesPerVisit,
                                                                                        Type = typeof (int[]), AllowAutoFilter = false,AllowMassEdit = false,AllowSorting = false,IsQueryable = false,
                                                                                    },
                                                                                new ClientPropertyDescriptor("days_of_week_property", "DaysOfWeekProperty", "DaysOfWeek", typeof (ServicePattern), null)
                                                                                    {
                                                                                        AllowAutoFilter=false, AllowMassEdit=false, AllowSorting=false, IsQueryable=false,
                                                                                        Title = ProjectResources.DaysOfWeek,
                                                                                        Type = typeof (DayOfWeekFlags),
                                                                                        DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer)
                                                                                    },
                                                                                new ClientPropertyDescriptor("number_of_weeks_in_pattern_property", "NumberOfWeeksInPatternProperty", "NumberOfWeeksInPattern", typeof(ServicePattern), null)
                                                                                    {
                                                                                        AllowAutoFilter = false, AllowMassEdit = false, IsQueryable = false, 
                                                                                        Title = ProjectResources.NumberOfWeeksInPattern, Type = typeof(int)
                                                                                    },
                                                                                new ClientPropertyDescriptor("number_of_time_units_in_pattern_property", "NumberOfTimeUnitsInPatternProperty", "NumberOfTimeUnitsInPattern", typeof(ServicePattern), null)
                                                                                    {
                                                                                        AllowAutoFilter=false, AllowMassEdit=false, IsQueryable=false, 
                                                                                        Title = ProjectResources.NumberOfDaysInPattern, Type = typeof(int)
                                                                                    }
                                                                            };

        /// <summary>
        /// The container and region context go to the base first, and by then the field list
        /// already holds its seven descriptors.
        /// </summary>
        public ServicePatternPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The two trailing flags of Initialize are left out, so their declared defaults apply.
            // _savePropertyOptions is a property, so this call gets a
            // ServicePatternPropertyOptions built at this moment.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// A new options object is created on every read and none is cached, so changes made to one
        /// returned instance never reach the next read.
        /// </summary>
        protected ServicePatternPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new ServicePatternPropertyOptions();
                // The assignments below come after this call, so their false values are the ones
                // left in place for those five flags.
                propertyOptions.EnableAllProperties(null);
                // Five flags are cleared. Three of them (DaysOfWeek, NumberOfWeeksInPattern and
                // NumberOfTimeUnitsInPattern) still have descriptors in the list above.
                // TimeUnitType and NumberOfVisits have no descriptor in this class.
                propertyOptions.TimeUnitType = false;
                propertyOptions.NumberOfTimeUnitsInPattern = false;
                propertyOptions.NumberOfVisits = false;
                propertyOptions.DaysOfWeek = false;
                propertyOptions.NumberOfWeeksInPattern = false;
                return propertyOptions;
            }
        }
    }
}
