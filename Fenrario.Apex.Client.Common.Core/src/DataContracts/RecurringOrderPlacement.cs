using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Contains information about the way a recurring order should be placed in a cell order.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "RecurringOrderPlacement", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	[KnownType(typeof(OnDayOrWeekPlacement))]
	[KnownType(typeof(OnManualLoadDistributionPlacement))]
	[KnownType(typeof(OnSwitchServicePatternPlacement))]
	public class RecurringOrderPlacement : DataTransferObject
	{
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "RecurringOrderPlacement.PlacementMethod", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
		public enum PlacementMethod
		{
			[EnumMember]
			Default,
			[EnumMember]
			Cost,
			[EnumMember]
			TimeWindow,
			[EnumMember]
			First,
			[EnumMember]
			Last
		}

		[OptionalField]
		private string AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnoreField;
		[OptionalField]
		private string PlacementMethod_RoutePlacementMethodField;
		[OptionalField]
		private bool ShouldForcePlacementField;

		[DataMember]
		public string AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnore { get { return AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnoreField; } set { AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnoreField = value; } }

		[DataMember]
		public string PlacementMethod_RoutePlacementMethod { get { return PlacementMethod_RoutePlacementMethodField; } set { PlacementMethod_RoutePlacementMethodField = value; } }

		[DataMember]
		public bool ShouldForcePlacement { get { return ShouldForcePlacementField; } set { ShouldForcePlacementField = value; } }

		[DataMember]
		public AutomaticPlacement.IgnoreFlags RouteExceptionsToIgnore { get { Enum.TryParse(AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnore, out AutomaticPlacement.IgnoreFlags _result); return _result; } set { AutomaticPlacement_IgnoreFlags_RouteExceptionsToIgnore = value.ToString(); } }

		[DataMember]
		public PlacementMethod RoutePlacementMethod { get { Enum.TryParse(PlacementMethod_RoutePlacementMethod, out PlacementMethod _result); return _result; } set { PlacementMethod_RoutePlacementMethod = value.ToString(); } }
	}
}
