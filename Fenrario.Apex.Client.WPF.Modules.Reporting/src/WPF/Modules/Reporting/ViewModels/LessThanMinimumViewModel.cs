/*
 * Collects the criteria for its report on top of the date range, session and route criteria of its
 * base: three minimum-size thresholds, pickup and delivery flags, an actual-data flag, a display
 * choice, and detail and summary flags. GetReportParameters writes the base values first and then
 * each option under its own id, and Populate reads them back under the same ids. Display choices
 * come from the group-by parameter definition as description-to-number pairs. After Populate, at
 * least one of detail and summary is on.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	/// <summary>
	/// Declared without an access modifier, so it is internal to its assembly.
	/// </summary>
	class LessThanMinimumViewModel : DateRangeSessionRouteIdViewModel
	{
		private double _minSize1;
		private double _minSize2;
		private double _minSize3;
		private bool _includePickups;
		private bool _includeDeliveries;
		private bool _useActualData;
		private KeyValuePair<string, int> _display;
		private bool _showDetail;
		private bool _showSummary;
		private static readonly string _optionIdMinSize1 = "Option_Min_Size1";
		private static readonly string _optionIdMinSize2 = "Option_Min_Size2";
		private static readonly string _optionIdMinSize3 = "Option_Min_Size3";
		private static readonly string _optionIdIncludePickups = "Option_Pickups";
		private static readonly string _optionIdIncludeDeliveries = "Option_Deliveries";
		private static readonly string _optionIdUseActualData = "Option_UseActualData";
		private static readonly string _optionIdGroupBy = "Option_GroupByField";
		private static readonly string _optionIdDetails = "Option_Details";
		private static readonly string _optionIdSummary = "Option_Summary";
		public LessThanMinimumViewModel( IEntityDataService<Common.Core.Models.Route> routeDataService, IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions,
			Report report, ICustomLogger logger, IEntityDataService<DailyRoutingSession> routingSessionDataService ) : base( routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService )
		{
			if( DisplayOptions != null )
			{
				// Starts on whichever display option the dictionary enumerates first.
				this.Display = DisplayOptions.First();
			}
			// Detail is on by default and summary off, which matches the fallback Populate applies
			// when both come back false.
			ShowDetail = true;
		}
		public double MinSize1 {
			get {
				return _minSize1;
			}
			set {
				_minSize1 = value;
				OnPropertyChanged( "MinSize1" );
			}
		}

		public double MinSize2 {
			get {
				return _minSize2;
			}
			set {
				_minSize2 = value;
				OnPropertyChanged( "MinSize2" );
			}
		}

		public double MinSize3 {
			get {
				return _minSize3;
			}
			set {
				_minSize3 = value;
				OnPropertyChanged( "MinSize3" );
			}
		}

		public bool IncludePickups {
			get {
				return _includePickups;
			}
			set {
				_includePickups = value;
				OnPropertyChanged( "IncludePickups" );
			}
		}

		public bool IncludeDeliveries {
			get {
				return _includeDeliveries;
			}
			set {
				_includeDeliveries = value;
				OnPropertyChanged( "IncludeDeliveries" );
			}
		}

		public bool UseActualData {
			get {
				return _useActualData;
			}
			set {
				_useActualData = value;
				OnPropertyChanged( "UseActualData" );
			}
		}

		public KeyValuePair<string, int> Display {
			get {
				return _display;
			}
			set {
				_display = value;
				OnPropertyChanged( "Display" );
			}
		}

		/// <summary>
		/// Built from the definition whose id is Option_GroupByField, so the display choice is the
		/// report's group-by parameter. It is rebuilt on every read and is null when that
		/// definition is missing. Add throws if two values share a description.
		/// </summary>
		public Dictionary<string, int> DisplayOptions {
			get {
				var def = GetReportParameterDefinition( ParameterDefinitions.ToList(), _optionIdGroupBy ); ;
				if( def != null )
				{
					Dictionary<string, int> returnValue = new Dictionary<string, int>();
					foreach( var value in def.AvailableValues )
					{
						returnValue.Add( value.Description, Convert.ToInt32( value.Value ) );
					}
					return returnValue;
				}
				return null;
			}
		}

		public bool ShowDetail {
			get {
				return _showDetail;
			}
			set {
				_showDetail = value;
				OnPropertyChanged( "ShowDetail" );
			}
		}

		public bool ShowSummary {
			get {
				return _showSummary;
			}
			set {
				_showSummary = value;
				OnPropertyChanged( "ShowSummary" );
			}
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			this.UpdateReportParameter( _optionIdMinSize1, this.MinSize1, true );
			this.UpdateReportParameter( _optionIdMinSize2, this.MinSize2, true );
			this.UpdateReportParameter( _optionIdMinSize3, this.MinSize3, true );
			this.UpdateReportParameter( _optionIdIncludePickups, this.IncludePickups, true );
			this.UpdateReportParameter( _optionIdIncludeDeliveries, this.IncludeDeliveries, true );
			this.UpdateReportParameter( _optionIdUseActualData, this.UseActualData, true );
			// The display choice is sent under the group-by id as its number; with no options this
			// is the default pair's 0.
			this.UpdateReportParameter( _optionIdGroupBy, this.Display.Value, true );
			this.UpdateReportParameter( _optionIdSummary, this.ShowSummary, true );
			this.UpdateReportParameter( _optionIdDetails, this.ShowDetail, true );
		}

		public override void Populate( Report report )
		{
			// Base criteria are loaded here without an IsActive check.
			base.Populate( report );
			MinSize1 = Convert.ToDouble( GetParameterValue( _optionIdMinSize1 ) );
			MinSize2 = Convert.ToDouble( GetParameterValue( _optionIdMinSize2 ) );
			MinSize3 = Convert.ToDouble( GetParameterValue( _optionIdMinSize3 ) );
			IncludePickups = Convert.ToBoolean( GetParameterValue( _optionIdIncludePickups ) );
			IncludeDeliveries = Convert.ToBoolean( GetParameterValue( _optionIdIncludeDeliveries ) );
			UseActualData = Convert.ToBoolean( GetParameterValue( _optionIdUseActualData ) );
			if( DisplayOptions != null )
			{
				// If no option has a matching number, Display becomes the default pair, with a
				// null key and 0.
				Display = DisplayOptions.FirstOrDefault( kvp => kvp.Value == Convert.ToInt32( GetParameterValue( _optionIdGroupBy ) ) );
			}
			ReportFormat = report.ExecuteParameters.OutputFormat;
			ShowDetail = Convert.ToBoolean( GetParameterValue( _optionIdDetails ) );
			ShowSummary = Convert.ToBoolean( GetParameterValue( _optionIdSummary ) );
			// Keeps at least one section on: if both stored flags are false, detail is switched
			// back on, so a report saved with neither shows detail.
			if( !ShowDetail && !ShowSummary )
			{
				ShowDetail = true;
			}
		}
	}
}
