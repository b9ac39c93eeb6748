/*
 * Extends the route-template criteria view model with a region time zone and a set of named custom
 * options that travel to and from the report's execute parameters. Populate loads base values only
 * when IsActive is set, but always copies matching parameter values into CustomReportOptions.
 * GetReportParameters writes the base values first and then each option.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Interfaces;
using System;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class CustomRouteTemplateIdViewModel : RouteTemplateIdViewModel, ICustomReportViewModel
	{
		private WorldTimeZone _regionTimezone;
		public CustomRouteTemplateIdViewModel(IUnityContainer container, IEntityDataService<RouteTemplate> routeTemplateDataService,
			IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger,
			IEventAggregator eventAggregator ) : base( container, routeTemplateDataService, statusService, parameterDefinitions, report, logger, eventAggregator )
		{
			// Defaults to the current region's configured time zone.
			_regionTimezone = Common.Core.Models.SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
		}
		public WorldTimeZone RegionTimeZone {
			get {
				return _regionTimezone;
			}
			set {
				_regionTimezone = value;
				OnPropertyChanged( "RegionTimeZone" );
			}
		}

		public override void Populate( Report report )
		{
			if( IsActive )
			{
				base.Populate( report );
			}
			foreach( ReportParameter p in report.ExecuteParameters.Parameters )
			{
				// Only names already present as keys are copied, and other parameters are ignored.
				if( CustomReportOptions.ContainsKey( p.Name ) )
				{
					CustomReportOptions[ p.Name ] = p.Value;
				}
			}
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			// now add in the remaining options;
			foreach( var o in CustomReportOptions )
			{
				// Options that are still null are not passed to UpdateReportParameter.
				if( o.Value != null )
				{
					UpdateReportParameter( o.Key, o.Value, true );
				}
			}
		}
	}
}
