namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;
	
	
	/// <summary>
	/// The value result for a specific N dimensional point of the Measure
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="MeasureResultDataPoint", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehous" +
        "e")]
	[Serializable()]
	public class MeasureResultDataPoint : DataTransferObject {
		
		[OptionalField()]
		private DataWarehouseResourceEvent DataWarehouseResourceEventField;
		
		[OptionalField()]
		private DimensionDetail[] DimensionDetailsField;
		
		[OptionalField()]
		private DataWarehouseRouteData RouteDataField;
		
		[OptionalField()]
		private System.Nullable<long> RouteInternalKeyField;
		
		[OptionalField()]
		private bool RuleStatusField;
		
		[OptionalField()]
		private DataWarehouseStop StopHeaderField;
		
		[OptionalField()]
		private DataWarehouseTimeDimension TimeField;
		
		[OptionalField()]
		private MeasureResultValuePoint[] ValuesField;
		
		/// <summary>
		/// The Event that fit the query result context
		/// </summary>
		[DataMember()]
		public DataWarehouseResourceEvent DataWarehouseResourceEvent {
			get {
				return DataWarehouseResourceEventField;
			}
			set {
				DataWarehouseResourceEventField = value;
			}
		}
		
		/// <summary>
		/// Detail describing the specific dimension type within the measure
		/// </summary>
		[DataMember()]
		public DimensionDetail[] DimensionDetails {
			get {
				return DimensionDetailsField;
			}
			set {
				DimensionDetailsField = value;
			}
		}
		
		[DataMember()]
		public DataWarehouseRouteData RouteData {
			get {
				return RouteDataField;
			}
			set {
				RouteDataField = value;
			}
		}
		
		[DataMember()]
		public System.Nullable<long> RouteInternalKey {
			get {
				return RouteInternalKeyField;
			}
			set {
				RouteInternalKeyField = value;
			}
		}
		
		[DataMember()]
		public bool RuleStatus {
			get {
				return RuleStatusField;
			}
			set {
				RuleStatusField = value;
			}
		}
		
		[DataMember()]
		public DataWarehouseStop StopHeader {
			get {
				return StopHeaderField;
			}
			set {
				StopHeaderField = value;
			}
		}
		
		/// <summary>
		/// The point in time where the value represents a summation of measure units over the selected time period.
		/// </summary>
		[DataMember()]
		public DataWarehouseTimeDimension Time {
			get {
				return TimeField;
			}
			set {
				TimeField = value;
			}
		}
		
		/// <summary>
		/// The result of the query for the N dimensional point
		/// </summary>
		[DataMember()]
		public MeasureResultValuePoint[] Values {
			get {
				return ValuesField;
			}
			set {
				ValuesField = value;
			}
		}
	}
}
