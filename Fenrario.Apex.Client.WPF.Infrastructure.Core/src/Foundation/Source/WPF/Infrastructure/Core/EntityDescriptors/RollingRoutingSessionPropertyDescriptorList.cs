/*
 * Describes a RollingRoutingSession's properties for list, plot and edit views. These cover
 * session date, description, mode, depot, business week, linked strategic session, and several
 * flags and dates. Most descriptors come from a collection initializer. Four more are kept as
 * separate fields and appended in the constructor, before the whole list goes to Initialize. An
 * all-enabled options object of the same kind is used both to retrieve the list and to save.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RollingRoutingSessionPropertyDescriptorList : EntityPropertyDescriptorList<RollingRoutingSession>
    {
        /// <summary>
        /// This is an instance field, so each instance owns its own list, and the Add calls in the
        /// constructor never change another instance's descriptors.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new ClientPropertyDescriptor("session_date_value", "SessionDateValue", "StartDate",
                typeof(DailyRoutingSession), typeof(System.DateTime))
            {
                 // Sort index 0 with descending order makes the session date the first sort key,
                 // newest first. Its format expression and its validation rule both come from the
                 // daily session's date validator.
                 AllowMassEdit = false,
                 Type = typeof(IDate),
                 Title = ProjectResources.StrategicSessionDateTitle,
                 ListColumnSortIndex = 0,
                 ListColumnSortOrder = SortingDetail.OrderType.Descending,
                 FormatExpression = DailyRoutingSession.SessionDateValidator.Expression,
                 ValidationRule = DailyRoutingSession.SessionDateValidator
            },
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("mode", "Mode", typeof(DailyRoutingSession))
            {
                Title = ProjectResources.SessionModeTitle,
                Type = typeof(SessionMode),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                AllowMassEdit = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                AllowAutoFilter = false
            },
            new LocalizedPropertyDescriptor("localized_mode", "Mode",
                typeof(DailyRoutingSession), typeof(string), "")
            {
                 Title = ProjectResources.SessionModeTitle,
                 Type = typeof(SessionMode),
                 IsQueryable = false,
                 AllowMassEdit = false,
                 PlotInfoDisplay = DisplayMode.Hidden
            },
            new RelatedEntityPropertyDescriptor("depot", "Depot", typeof(RoutingSession))
            {
                Title = ProjectResources.DepotTitle,
                Type = typeof(Depot),
                DisplayDataTemplateType =
                    typeof(IDomainEntitiesRenderer<Depot>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("Depot")
            },
            new EntityPropertyDescriptor("business_week", "BusinessWeekValue",
                typeof(RoutingSession))
            {
                Title = ProjectResources.BusinessWeekTitle,
                Type = typeof(DayOfWeekFlags),
                AllowAutoFilter = false,
                AllowMassEdit = true,
                AllowColumnFilter = false,
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false
            },
            new RelatedEntityPropertyDescriptor("linked_strategic_session",
                "LinkedStrategicSession", typeof(DailyRoutingSession))
            {
                Title = ProjectResources.LinkedStrategicSessionTitle,
                Type = typeof(StrategicRoutingSession),
                AllowMassEdit = false,
                AllowSorting = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<StrategicRoutingSession>),
            }

        };
        /// <summary>
        /// This field and the three below sit outside the initializer and are appended in the
        /// constructor, so they end up after the linked strategic session entry.
        /// </summary>
        private EntityPropertyDescriptor _useSessionResource = new EntityPropertyDescriptor("use_session_resource", "UseSessionResource",
                    typeof(RoutingSession))
        {
            Title = ProjectResources.UseSessionResourceTitle,
            Type = typeof(bool),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _doNotPurge = new EntityPropertyDescriptor("do_not_purge", "DoNotPurge",
                typeof(RoutingSession))
        {
            Title = ProjectResources.DoNotPurgeTitle,
            Type = typeof(bool),
            AllowMassEdit = false
        };

        /// <summary>
        /// Active weeks are shown as a plain string and opt out of every filter, sort, query and
        /// mass edit option.
        /// </summary>
        private EntityPropertyDescriptor _activeWeeks = new EntityPropertyDescriptor("active_weeks", "ActiveWeeks", typeof(DailyRoutingSession))
        {
            Title = ProjectResources.ActiveWeeksTitle,
            Type = typeof(string),
            AllowAutoFilter = false,
            AllowMassEdit = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            IsQueryable = false
        };

        /// <summary>
        /// Unlike the other appended fields, the end date allows sorting and column filtering. It
        /// still stays out of queries, auto filter and mass edit.
        /// </summary>
        private EntityPropertyDescriptor _sessionEndDate = new EntityPropertyDescriptor("session_end_date", "SessionEndDateValue",
            typeof(RoutingSession))
        {
            Title = ProjectResources.SessionEndDateTitle,
            Type = typeof(IDate),
            AllowAutoFilter = false,
            AllowMassEdit = false,
            AllowColumnFilter = true,
            AllowSorting = true,
            IsQueryable = false
        };

        public RollingRoutingSessionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Set before Initialize. Each read of _savePropertyOptions builds a new object, so
            // this property and the save options passed below are separate instances with the same
            // settings.
            RetrieveListPropertyOptions = _savePropertyOptions;

            _propertyDescriptors.Add(_useSessionResource);
            _propertyDescriptors.Add(_doNotPurge);
            _propertyDescriptors.Add(_activeWeeks);
            _propertyDescriptors.Add(_sessionEndDate);
            // Runs after the four Adds, so the list passed in holds all eleven descriptors: seven
            // from the initializer plus four fields.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Builds new DailyRoutingSessionPropertyOptions with every property enabled on each read;
        /// nothing is cached.
        /// </summary>
        private DailyRoutingSessionPropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new DailyRoutingSessionPropertyOptions();

                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
