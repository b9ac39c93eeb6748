/*
 * Adds show-times, show-order-info and show-line-items flags to the date range, session and route
 * criteria of the driver manifest report. Whether line items can be chosen is fixed at
 * construction from the current business unit. When they cannot, the line-item flag is forced to
 * false both when parameters are written and when they are loaded.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class DriverManifestViewModel : DateRangeSessionRouteIdViewModel
	{
		private bool _showTimes;
		private bool _showOrderInfo;
		private bool _showLineItems;
		private bool _allowLineitems;
		private static readonly string _optionIdShowTimes = "Option_Show_Times";
		private static readonly string _optionIdShowOrderInfo = "Option_Show_Order_Info";
		private static readonly string _optionsIdShowLineItems = "Option_Show_Lineitem_Info";

		public DriverManifestViewModel( IEntityDataService<Common.Core.Models.Route> routeDataService, IApplicationStatusService statusService,
			ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger, IEntityDataService<DailyRoutingSession> routingSessionDataService )
			: base( routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService )
		{
			// Read once from the current business unit's UseLineItems setting, so later changes to
			// that setting are not seen unless this property is set again.
			AllowLineItems = SingleRegionContext.Current.BusinessUnit.UseLineItems;
		}

		public bool ShowTimes {
			get {
				return _showTimes;
			}
			set {
				_showTimes = value;
				OnPropertyChanged( "ShowTimes" );
			}
		}

		public bool ShowOrderInfo {
			get {
				return _showOrderInfo;
			}
			set {
				_showOrderInfo = value;
				OnPropertyChanged( "ShowOrderInfo" );
			}
		}

		public bool ShowLineItems {
			get {
				return _showLineItems;
			}
			set {
				_showLineItems = value;
				OnPropertyChanged( "ShowLineItems" );
			}
		}

		public bool AllowLineItems {
			get {
				return _allowLineitems;
			}
			set {
				_allowLineitems = value;
				OnPropertyChanged( "AllowLineItems" );
			}
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			this.UpdateReportParameter( _optionIdShowTimes, this.ShowTimes, true );
			this.UpdateReportParameter( _optionIdShowOrderInfo, this.ShowOrderInfo, true );
			if( AllowLineItems )
			{
				this.UpdateReportParameter( _optionsIdShowLineItems, this.ShowLineItems, true );
			}
			else
			{
				// A disallowed line-item option is still written, as false, so the parameter is
				// written in either case.
				this.UpdateReportParameter( _optionsIdShowLineItems, false, true );
			}
		}

		public override void Populate( Report report )
		{
			// Base criteria are loaded only when IsActive is set, but the flags below are read
			// either way.
			if( IsActive )
			{
				base.Populate( report );
			}
			// Convert.ToBoolean turns a null stored value into false.
			ShowTimes = Convert.ToBoolean( GetParameterValue( _optionIdShowTimes ) );
			ShowOrderInfo = Convert.ToBoolean( GetParameterValue( _optionIdShowOrderInfo ) );
			if( AllowLineItems )
			{
				ShowLineItems = Convert.ToBoolean( GetParameterValue( _optionsIdShowLineItems ) );
			}
			else
			{
				ShowLineItems = false;
			}
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}
	}
}
