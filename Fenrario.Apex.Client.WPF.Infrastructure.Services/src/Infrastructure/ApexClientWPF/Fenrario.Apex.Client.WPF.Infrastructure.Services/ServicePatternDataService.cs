/*
 * Adapts service patterns between the generic EntityDataService and the two concrete subtypes,
 * DayOfWeekServicePattern and TimePeriodServicePattern. On the way out (Retrieve,
 * RetrieveEntityByKey, and the results of Save), each subtype's own fields are copied onto the
 * matching "Property" members of the same ServicePattern instance. On the way in, Save rebuilds
 * each item as the subtype chosen by its PatternType before passing it to the base save. Delete
 * bypasses that conversion and calls the base Save directly, once per pattern type. Type checks
 * compare exact runtime types, so subclasses of the two subtypes are not matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ServicePatternDataService : EntityDataService<ServicePattern> 
    {
        private IEventAggregator _eventAggregator;
        private IQueryService _queryService;
        private SingleRegionContext _regionContext;
        private IUnityContainer _container;
        private IUserMessageService _messageService;
        private ICustomLogger _logger;

        /// <summary>
        /// Service Pattern Data Service
        /// </summary>
        public ServicePatternDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _eventAggregator = eventAggregator;

            _queryService = queryService;

            _regionContext = regionContext;

            _container = container;

            _messageService = userMessageService;

            _logger = logger;
        }
        #region Override Methods

        public override List<ServicePattern> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            var servicePatterns = new List<ServicePattern>();

            // Each result is matched by exact runtime type. A pattern of any other type is
            // replaced by a new empty ServicePattern, so the output always has the same count as
            // the base result.
            foreach (var pattern in base.Retrieve(options, info))
            {
                var servicePattern = new ServicePattern();
                if (pattern.GetType() == typeof(DayOfWeekServicePattern))
                {
                    var dayOfWeekPattern = (DayOfWeekServicePattern)pattern;
                    // This assigns the same object, not a copy, so the copied values land on the
                    // retrieved instance itself.
                    servicePattern = pattern;
                    servicePattern.DaysOfWeekProperty = dayOfWeekPattern.DaysOfWeek;
                    servicePattern.NumberOfWeeksInPatternProperty = dayOfWeekPattern.NumberOfWeeksInPattern;
                }

                if (pattern.GetType() == typeof(TimePeriodServicePattern))
                {
                    var timePeriodPattern = (TimePeriodServicePattern)pattern;
                    servicePattern = pattern;
                    servicePattern.NumberOfTimeUnitsInPatternProperty = timePeriodPattern.NumberOfTimeUnitsInPattern;
                }

                servicePatterns.Add(servicePattern);
            }
            return servicePatterns;
        }

        public override ServicePattern RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            // The base is always asked to include deleted entities; the caller's includeDeleted
            // argument is not forwarded.
            var pattern = base.RetrieveEntityByKey(key, propertyOptions, true, info);
            if(pattern != null && pattern.GetType() == typeof(DayOfWeekServicePattern))
            {
                var dayOfWeekPattern = (DayOfWeekServicePattern)pattern;
                pattern.DaysOfWeekProperty = dayOfWeekPattern.DaysOfWeek;
                pattern.NumberOfWeeksInPatternProperty = dayOfWeekPattern.NumberOfWeeksInPattern;

                return pattern;
            }

            if (pattern != null && pattern.GetType() == typeof(TimePeriodServicePattern))
            {
                var timePeriodPattern = (TimePeriodServicePattern)pattern;
                pattern.NumberOfTimeUnitsInPatternProperty = timePeriodPattern.NumberOfTimeUnitsInPattern;

                return timePeriodPattern;
            }
            // Reached for a missing key and for any pattern that is neither subtype, including a
            // plain ServicePattern.
            return null;
        }

        public override bool Delete(List<ServicePattern> items)
        {
            var options = new ServicePatternPropertyOptions();
            options.EnableAllProperties();

            // The batch is processed only when every item is marked Delete; a mixed batch returns
            // false without contacting the server. An empty list passes this check, saves nothing,
            // and returns true because 0 + 0 == 0.
            if (items.All(item => item.Action == ActionType.Delete))
            {
                var dayOfWeekPatterns = new List<ServicePattern>();
                var timePeriodPatterns = new List<ServicePattern>();
                    
                if (items.Any(i=> i.PatternType == ServicePatternType.DayOfWeek))
                {
                    // base.Save calls the EntityDataService implementation, not this class's Save
                    // override, so items are sent as they are without being rebuilt as subtypes.
                    dayOfWeekPatterns = base.Save(items.Where(i => i.PatternType == ServicePatternType.DayOfWeek).ToList(), options);
                }

                if (items.Any(i => i.PatternType == ServicePatternType.TimePeriod))
                {
                    timePeriodPatterns = base.Save(items.Where(i => i.PatternType == ServicePatternType.TimePeriod).ToList(), options);
                }

                // Success means the base returned one result per item. For example, two DayOfWeek
                // items and one TimePeriod item returning 2 and 1 gives 3 == 3 and true. An item
                // with any other PatternType is never saved, so the sum falls short and the method
                // returns false.
                if (dayOfWeekPatterns . Count + timePeriodPatterns.Count == items.Count)
                    return true;
            } 
            return false;
        }

        protected override List<ServicePattern> Save(List<ServicePattern> items, PropertyOptions savePropertyOptions = null)
        {
            var servicePatterns = new List<ServicePattern>();

            // The caller's savePropertyOptions is not used. These options enable every property
            // and then turn PatternType off, so that property is excluded from the save.
            var options = new ServicePatternPropertyOptions();
            options.EnableAllProperties();
            options.PatternType = false;

            foreach (var item in items)
            {
                if (item.PatternType == ServicePatternType.DayOfWeek)
                {
                    // The subtype copy constructors build the objects that are sent. Items whose
                    // PatternType is neither DayOfWeek nor TimePeriod are dropped and never saved.
                    servicePatterns.Add(new DayOfWeekServicePattern(item));
                }

                else if (item.PatternType == ServicePatternType.TimePeriod)
                {
                    servicePatterns.Add(new TimePeriodServicePattern(item));
                }
            }

            var savedPatterns = base.Save(servicePatterns, options);
            var updatedPatterns = new List<ServicePattern>();
            // Same mapping as in Retrieve: each recognised subtype has its fields copied onto its
            // own instance, and any other returned type becomes an empty ServicePattern.
            foreach (var pattern in savedPatterns)
            {
                var servicePattern = new ServicePattern();
                if (pattern.GetType() == typeof(DayOfWeekServicePattern))
                {
                    var dayOfWeekPattern = (DayOfWeekServicePattern)pattern;
                    servicePattern = pattern;
                    servicePattern.DaysOfWeekProperty = dayOfWeekPattern.DaysOfWeek;
                    servicePattern.NumberOfWeeksInPatternProperty = dayOfWeekPattern.NumberOfWeeksInPattern;
                }
                else if (pattern.GetType() == typeof(TimePeriodServicePattern))
                {
                    var timePeriodPattern = (TimePeriodServicePattern)pattern;
                    servicePattern = pattern;
                    servicePattern.NumberOfTimeUnitsInPatternProperty = timePeriodPattern.NumberOfTimeUnitsInPattern;
                }
                updatedPatterns.Add(servicePattern);
            }

            return updatedPatterns;
        }
        #endregion
    }
}
