/*
 * Builds the column and field descriptors for daily routing sessions and hands them to the base
 * list in one Initialize call. A per-instance list starts from its field initializer with the
 * date, time-unit count, description, mode, depot and business week entries. The constructor then
 * appends the session resource and purge flags, and adds the linked rolling horizon session only
 * when the user has rolling horizon routing. Options come from a property that builds a fresh,
 * fully enabled options object on every read.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
	/// <summary>
	/// Provides the property descriptors of all the Daily Routing Session properties that are customer specific
	/// </summary>
	public class DailyRoutingSessionPropertyDescriptorList : EntityPropertyDescriptorList<DailyRoutingSession>
	{
		/// <summary>
		/// Each instance gets its own list, so the constructor's Add calls never pile up across
		/// instances. These entries are built each time an instance is constructed, so the
		/// permission checks in their initializers are read for every new instance. Depot and
		/// business week are declared on RoutingSession rather than DailyRoutingSession.
		/// </summary>
		private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
		{
			new ClientPropertyDescriptor("session_date_value", "SessionDateValue", "StartDate", typeof(DailyRoutingSession), typeof(DateTime))
			{
				// The session date is the default list sort (index 0, ascending) and is never mass
				// edited. With rolling horizon routing on, it gets the daily session date title
				// and the time-unit count below is shown through the query engine. With it off, it
				// gets the plain session date title and the count is filtering only.
				AllowMassEdit = false,
				Type = typeof(IDate),
				Title = UserPermissions.HasRollingHorizonRouting ? ProjectResources.DailyRoutingSessionDateTitle : ProjectResources.RoutingSessionDateTitle,
				ListColumnSortIndex = 0,
				ListColumnSortOrder = SortingDetail.OrderType.Ascending,
				FormatExpression = DailyRoutingSession.SessionDateValidator.Expression,
				ValidationRule = DailyRoutingSession.SessionDateValidator
			},
			new EntityPropertyDescriptor("number_of_time_units", "NumberOfTimeUnits", typeof(DailyRoutingSession))
			{
				AllowMassEdit = true,
				Title = ProjectResources.RoutingSessionNumberOfDaysTitle,
				Type = typeof (int),
				FormatExpression = DailyRoutingSession.NumberOfTimeUnitsValidator.Expression,
				ValidationRule = DailyRoutingSession.NumberOfTimeUnitsValidator,
				ListViewDisplay = UserPermissions.HasRollingHorizonRouting ? DisplayMode.QueryEngine : DisplayMode.FilteringOnly
			},
			CreateDescriptionPropertyDescriptor(),
			new EntityPropertyDescriptor("mode", "Mode", typeof(DailyRoutingSession))
			{
				Title = ProjectResources.SessionModeTitle,
				Type = typeof(SessionMode),
				ListViewDisplay = DisplayMode.QueryEngine,
				PlotInfoDisplay = DisplayMode.QueryEngine,
				AllowMassEdit = false,
				AllowSorting = false,
				AllowColumnFilter = false,
				AllowAutoFilter = false
			},
			new LocalizedPropertyDescriptor("localized_mode", "Mode", typeof(DailyRoutingSession), typeof(String), "")
			{
				Title = ProjectResources.SessionModeTitle,
				Type = typeof(SessionMode),
				IsQueryable = false,
				AllowMassEdit = false,
				PlotInfoDisplay = DisplayMode.Default
			},
			new RelatedEntityPropertyDescriptor("depot", "Depot", typeof(RoutingSession), null)
			{
				Title = ProjectResources.DepotTitle,
				Type = typeof(Depot),
				DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>),
				DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("Depot")
			},
			new EntityPropertyDescriptor("business_week", "BusinessWeekValue", typeof(RoutingSession))
			{
				Title = ProjectResources.BusinessWeekTitle,
				Type = typeof(DayOfWeekFlags),
				AllowAutoFilter = false,
				AllowMassEdit = true,
				AllowColumnFilter = false,
				AllowSorting = false,
				DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
				IsQueryable = false,
			}
		};
		/// <summary>
		/// Kept outside the list because it is added only for users with rolling horizon routing.
		/// It is not queryable, sortable or mass editable.
		/// </summary>
		private EntityPropertyDescriptor _linkRollingHorizonSession = new RelatedEntityPropertyDescriptor("linked_rolling_horizon_session", "LinkedRollingHorizonSession", typeof(RollingRoutingSession), null)
		{
			Title = ProjectResources.LinkedRollingHorizonSessionTitle,
			Type = typeof(RollingRoutingSession),
			AllowMassEdit = false,
			AllowSorting = false,
			IsQueryable = false,
			DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<RollingRoutingSession>)
		};
		/// <summary>
		/// Appended by the constructor after the initializer entries, followed by the do-not-purge
		/// flag.
		/// </summary>
		private EntityPropertyDescriptor _useSessionResource = new EntityPropertyDescriptor("use_session_resource", "UseSessionResource", typeof(RoutingSession))
		{
			Title = ProjectResources.UseSessionResourceTitle,
			Type = typeof(bool),
			AllowMassEdit = false
		};
		private EntityPropertyDescriptor _doNotPurge = new EntityPropertyDescriptor("do_not_purge", "DoNotPurge", typeof(RoutingSession))
		{
			Title = ProjectResources.DoNotPurgeTitle,
			Type = typeof(bool),
			AllowMassEdit = false
		};

		/// <summary>
		/// Instantiates the wrapper/descriptor object for DailyRoutingSession
		/// </summary>
		public DailyRoutingSessionPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
		{
			// The options property is read here and again in the Initialize call, so the list
			// options and the options passed to Initialize are two separate objects, each with
			// every property enabled. This assignment comes before Initialize, so it is already
			// set when Initialize runs.
			this.RetrieveListPropertyOptions = _savePropertyOptions;
			this._propertyDescriptors.Add(_useSessionResource);
			this._propertyDescriptors.Add(_doNotPurge);

			// Appending last puts the linked session after every other entry. Without the
			// permission the descriptor is still built but never reaches Initialize.
			if (UserPermissions.HasRollingHorizonRouting)
			{
				this._propertyDescriptors.Add(_linkRollingHorizonSession);
			}

			Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
		}

		/// <summary>
		/// Constructs an instance of DailyRoutingSessionPropertyOptions class
		/// </summary>
		/// <returns>DailyRoutingSessionPropertyOptions class instance</returns>
		private DailyRoutingSessionPropertyOptions _savePropertyOptions
		{
			// Builds a new object on each read, so no two callers receive the same instance.
			get
			{
				var propertyOptions = new DailyRoutingSessionPropertyOptions();
				propertyOptions.EnableAllProperties();
				return propertyOptions;
			}
		}

	}
}
