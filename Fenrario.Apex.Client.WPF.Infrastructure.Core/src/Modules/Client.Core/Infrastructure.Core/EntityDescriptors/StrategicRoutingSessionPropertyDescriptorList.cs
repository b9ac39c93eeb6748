/*
 * Defines the columns for StrategicRoutingSession: description, cycle weeks, start date, archive
 * date, locking user, localized mode and a do-not-purge flag. The list is built once per instance
 * by the field initializer and passed to Initialize along with a fresh options object that enables
 * every property. None of the descriptors built inline allow mass edit.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class StrategicRoutingSessionPropertyDescriptorList : EntityPropertyDescriptorList<StrategicRoutingSession>
    {
        #region field members

        /// <summary>
        /// Cycle weeks binds "CycleWeeks" to NumberOfTimeUnits as an int?. Both date descriptors
        /// take DateTime? as an extra type argument and are shown as IDate, with sort index 0 and
        /// ascending order. The start date also takes its format expression and validation rule
        /// from StartDateValidator. The locking user is queryable, appears in plot info only when
        /// specified, and is rendered by IDomainEntitiesRenderer&lt;User&gt;. The localized mode
        /// string is never shown in the list or in plot info; it can be sorted but not filtered.
        /// The last descriptor is a boolean do-not-purge flag.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateDescriptionPropertyDescriptor(),
            new ClientPropertyDescriptor("cycle_weeks",
                                         "CycleWeeks",
                                         nameof(StrategicRoutingSession.NumberOfTimeUnits),
                                         typeof(StrategicRoutingSession))
            {
                Title = ProjectResources.CycleWeeksTitle,
                Type = typeof(int?),
                AllowMassEdit = false
            },
            new ClientPropertyDescriptor("session_date_grid_value",
                "StartDateGridValue",
                nameof(StrategicRoutingSession.StartDate),
                typeof(StrategicRoutingSession),
                typeof(DateTime?))
            {
                AllowMassEdit = false,
                Type = typeof(IDate),
                Title = ProjectResources.StrategicSessionDateTitle,
                ListColumnSortIndex = 0,
                ListColumnSortOrder = SortingDetail.OrderType.Ascending,
                FormatExpression = StrategicRoutingSession.StartDateValidator.Expression,
                ValidationRule = StrategicRoutingSession.StartDateValidator
            },
            new ClientPropertyDescriptor("archive_date_value",
                                         "ArchivedDateValue",
                                         nameof(StrategicRoutingSession.ArchivedDateValue),
                                         typeof(StrategicRoutingSession),
                                         typeof(DateTime?))
            {
                AllowMassEdit = false,
                Type = typeof(IDate),
                Title = ProjectResources.ArchiveDateTitle,
                ListColumnSortIndex = 0,
                ListColumnSortOrder = SortingDetail.OrderType.Ascending
            },

            new RelatedEntityPropertyDescriptor("lockedByUser",
                                                nameof(StrategicRoutingSession.LockedByUser),
                                                typeof(StrategicRoutingSession))
            {
                AllowMassEdit = false,
                Title = ProjectResources.StrategicSessionLockedByUserTitle,
                Type = typeof(User),
                IsQueryable = true,
                PlotInfoDisplay = DisplayMode.IsSpecified,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>)
            },
            new EntityPropertyDescriptor("session_mode",
                                         "LocalizedMode",
                                         typeof(StrategicRoutingSession))
            {
                Title = ProjectResources.SessionModeTitle,
                Type = typeof(string),
                ListViewDisplay = DisplayMode.Never,
                PlotInfoDisplay = DisplayMode.Never,
                AllowMassEdit = false,
                AllowSorting = true,
                AllowColumnFilter = false,
                AllowAutoFilter = false
            },
            new EntityPropertyDescriptor("do_not_purge",
                                         "DoNotPurge",
                                         typeof(RoutingSession))
            {
                Title = ProjectResources.DoNotPurgeTitle,
                Type = typeof(bool),
                AllowMassEdit = false
            }
        };
        #endregion // field members

        #region constructors

        public StrategicRoutingSessionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The field initializer has already run at this point, so the list is complete when it
            // is passed in.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        #endregion // constructors

        #region private methods

        /// <summary>
        /// Each read allocates a new options object, and nothing stores or reuses it.
        /// </summary>
        private StrategicRoutingSessionPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new StrategicRoutingSessionPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        #endregion // private methods
    }
}
