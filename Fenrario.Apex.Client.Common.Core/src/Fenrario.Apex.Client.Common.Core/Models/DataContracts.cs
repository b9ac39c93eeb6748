using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "BreakTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
	[KnownType(typeof(PassBreakTemplate))]
	[KnownType(typeof(PassTemplateBreakTemplate))]
	public partial class BreakTemplate : DomainEntity
	{
		[OptionalField]
		private TimeSpan BreakLengthField;
		[OptionalField]
		private bool IsRecurringField;
		[OptionalField]
		private bool PaidField;
		[OptionalField]
		private string PlacementRule_PlacementField;
		[OptionalField]
		private string SpanStartType_SpanStartField;
		[OptionalField]
		private TimeSpan TargetSpanField;
		[OptionalField]
		private string TimeType_ConsideredTimeField;

		[DataMember]
		public TimeSpan BreakLength
		{
			get { return BreakLengthField; }
			set { BreakLengthField = value; }
		}

		[DataMember]
		public bool IsRecurring
		{
			get { return IsRecurringField; }
			set { IsRecurringField = value; }
		}

		[DataMember]
		public bool Paid
		{
			get { return PaidField; }
			set { PaidField = value; }
		}

		[DataMember]
		public string PlacementRule_Placement
		{
			get { return PlacementRule_PlacementField; }
			set { PlacementRule_PlacementField = value; }
		}

		[DataMember]
		public string SpanStartType_SpanStart
		{
			get { return SpanStartType_SpanStartField; }
			set { SpanStartType_SpanStartField = value; }
		}

		[DataMember]
		public TimeSpan TargetSpan
		{
			get { return TargetSpanField; }
			set { TargetSpanField = value; }
		}

		[DataMember]
		public string TimeType_ConsideredTime
		{
			get { return TimeType_ConsideredTimeField; }
			set { TimeType_ConsideredTimeField = value; }
		}

		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "BreakTemplate.PlacementRule", Namespace = "http://fenrario.com/apex/DataContracts/")]
		public enum PlacementRule
		{
			[EnumMember]
			AfterClosestStopToThreshold = 0,
			[EnumMember]
			AfterStopBeforeThreshold = 1,
		}

		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "BreakTemplate.SpanStartType", Namespace = "http://fenrario.com/apex/DataContracts/")]
		public enum SpanStartType
		{
			[EnumMember]
			BeginningOfRoute = 0,
			[EnumMember]
			LastBreak = 1,
			[EnumMember]
			Driving = 2,
		}

		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "BreakTemplate.TimeType", Namespace = "http://fenrario.com/apex/DataContracts/")]
		public enum TimeType
		{
			[EnumMember]
			RealTime = 0,
			[EnumMember]
			DrivingTime = 1,
		}
	}

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DepotEquipmentTypeQuantity", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public partial class DepotEquipmentTypeQuantity : DataTransferObject
	{
		[OptionalField]
		private long DepotEntityKeyField;
		[OptionalField]
		private long EquipmentTypeEntityKeyField;
		[OptionalField]
		private int QuantityField;

		[DataMember]
		public long DepotEntityKey
		{
			get { return DepotEntityKeyField; }
			set { DepotEntityKeyField = value; }
		}

		[DataMember]
		public long EquipmentTypeEntityKey
		{
			get { return EquipmentTypeEntityKeyField; }
			set { EquipmentTypeEntityKeyField = value; }
		}

		[DataMember]
		public int Quantity
		{
			get { return QuantityField; }
			set { QuantityField = value; }
		}
	}

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "MultiDayRoutingOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public partial class MultiDayRoutingOptions : DataTransferObject
	{
		[OptionalField]
		private LayoverDeparture DepartureField;
		[OptionalField]
		private TimeSpan? MaximumLayoverDurationField;
		[OptionalField]
		private TimeSpan? MinimumLayoverDurationField;
		[OptionalField]
		private bool MultiDayIsPaidField;
		[OptionalField]
		private int MultiDayMaxLayoversField;
		[OptionalField]
		private bool MultiDayRoutingIsEnabledField;
		[OptionalField]
		private bool RecalculateLayoversAfterRouteCreationField;
		[OptionalField]
		private bool UseIndeterminateLocationField;
		[OptionalField]
		private bool UseLayoverLocationsField;

		[DataMember]
		public LayoverDeparture Departure
		{
			get { return DepartureField; }
			set { DepartureField = value; }
		}

		[DataMember]
		public TimeSpan? MaximumLayoverDuration
		{
			get { return MaximumLayoverDurationField; }
			set { MaximumLayoverDurationField = value; }
		}

		[DataMember]
		public TimeSpan? MinimumLayoverDuration
		{
			get { return MinimumLayoverDurationField; }
			set { MinimumLayoverDurationField = value; }
		}

		[DataMember]
		public bool MultiDayIsPaid
		{
			get { return MultiDayIsPaidField; }
			set { MultiDayIsPaidField = value; }
		}

		[DataMember]
		public int MultiDayMaxLayovers
		{
			get { return MultiDayMaxLayoversField; }
			set { MultiDayMaxLayoversField = value; }
		}

		[DataMember]
		public bool MultiDayRoutingIsEnabled
		{
			get { return MultiDayRoutingIsEnabledField; }
			set { MultiDayRoutingIsEnabledField = value; }
		}

		[DataMember]
		public bool RecalculateLayoversAfterRouteCreation
		{
			get { return RecalculateLayoversAfterRouteCreationField; }
			set { RecalculateLayoversAfterRouteCreationField = value; }
		}

		[DataMember]
		public bool UseIndeterminateLocation
		{
			get { return UseIndeterminateLocationField; }
			set { UseIndeterminateLocationField = value; }
		}

		[DataMember]
		public bool UseLayoverLocations
		{
			get { return UseLayoverLocationsField; }
			set { UseLayoverLocationsField = value; }
		}
	}

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ReloadOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public partial class ReloadOptions : DataTransferObject
	{
		[OptionalField]
		private bool AllConsideredSizesMustMeetMinTripCapacityField;
		[OptionalField]
		private long[] AvailableReloadDepotsEntityKeysField;
		[OptionalField]
		private double CapacityReloadThresholdPercentField;
		[OptionalField]
		private bool ConsiderReloadDepotSkuCostsField;
		[OptionalField]
		private bool ConsiderReloadDepotSkuRestrictionsField;
		[OptionalField]
		private bool EnableCapacityReloadsField;
		[OptionalField]
		private bool EnableRunTimeReloadsField;
		[OptionalField]
		private TimeSpan FixedReloadTimeField;
		[OptionalField]
		private string LoadAction_ReloadActionField;
		[OptionalField]
		private Quantities MaxRouteQuantityField;
		[OptionalField]
		private int? MaximumNumberOfReloadsField;
		[OptionalField]
		private bool MustMeetAllTripMinimumsField;
		[OptionalField]
		private bool NonGeographicReloadingField;
		[OptionalField]
		private bool ReloadAfterLastStopField;
		[OptionalField]
		private TimeSpan TripMaximumPaidTimeField;
		[OptionalField]
		private TimeSpan? TripMinimumPaidTimeField;
		[OptionalField]
		private double? TripMinimumPercentOfCapacityField;
		[OptionalField]
		private bool UseDepotServiceTimeForReloadTimeField;
		[OptionalField]
		private bool UseMaxRouteQuantitySize1Field;
		[OptionalField]
		private bool UseMaxRouteQuantitySize2Field;
		[OptionalField]
		private bool UseMaxRouteQuantitySize3Field;
		[OptionalField]
		private bool UseOriginAsReloadDepotField;
		[OptionalField]
		private TimeSpan VariableReloadTimeField;

		[DataMember]
		public bool AllConsideredSizesMustMeetMinTripCapacity
		{
			get { return AllConsideredSizesMustMeetMinTripCapacityField; }
			set { AllConsideredSizesMustMeetMinTripCapacityField = value; }
		}

		[DataMember]
		public long[] AvailableReloadDepotsEntityKeys
		{
			get { return AvailableReloadDepotsEntityKeysField; }
			set { AvailableReloadDepotsEntityKeysField = value; }
		}

		[DataMember]
		public double CapacityReloadThresholdPercent
		{
			get { return CapacityReloadThresholdPercentField; }
			set { CapacityReloadThresholdPercentField = value; }
		}

		[DataMember]
		public bool ConsiderReloadDepotSkuCosts
		{
			get { return ConsiderReloadDepotSkuCostsField; }
			set { ConsiderReloadDepotSkuCostsField = value; }
		}

		[DataMember]
		public bool ConsiderReloadDepotSkuRestrictions
		{
			get { return ConsiderReloadDepotSkuRestrictionsField; }
			set { ConsiderReloadDepotSkuRestrictionsField = value; }
		}

		[DataMember]
		public bool EnableCapacityReloads
		{
			get { return EnableCapacityReloadsField; }
			set { EnableCapacityReloadsField = value; }
		}

		[DataMember]
		public bool EnableRunTimeReloads
		{
			get { return EnableRunTimeReloadsField; }
			set { EnableRunTimeReloadsField = value; }
		}

		[DataMember]
		public TimeSpan FixedReloadTime
		{
			get { return FixedReloadTimeField; }
			set { FixedReloadTimeField = value; }
		}

		[DataMember]
		public string LoadAction_ReloadAction
		{
			get { return LoadAction_ReloadActionField; }
			set { LoadAction_ReloadActionField = value; }
		}

		[DataMember]
		public Quantities MaxRouteQuantity
		{
			get { return MaxRouteQuantityField; }
			set { MaxRouteQuantityField = value; }
		}

		[DataMember]
		public int? MaximumNumberOfReloads
		{
			get { return MaximumNumberOfReloadsField; }
			set { MaximumNumberOfReloadsField = value; }
		}

		[DataMember]
		public bool MustMeetAllTripMinimums
		{
			get { return MustMeetAllTripMinimumsField; }
			set { MustMeetAllTripMinimumsField = value; }
		}

		[DataMember]
		public bool NonGeographicReloading
		{
			get { return NonGeographicReloadingField; }
			set { NonGeographicReloadingField = value; }
		}

		[DataMember]
		public bool ReloadAfterLastStop
		{
			get { return ReloadAfterLastStopField; }
			set { ReloadAfterLastStopField = value; }
		}

		[DataMember]
		public TimeSpan TripMaximumPaidTime
		{
			get { return TripMaximumPaidTimeField; }
			set { TripMaximumPaidTimeField = value; }
		}

		[DataMember]
		public TimeSpan? TripMinimumPaidTime
		{
			get { return TripMinimumPaidTimeField; }
			set { TripMinimumPaidTimeField = value; }
		}

		[DataMember]
		public double? TripMinimumPercentOfCapacity
		{
			get { return TripMinimumPercentOfCapacityField; }
			set { TripMinimumPercentOfCapacityField = value; }
		}

		[DataMember]
		public bool UseDepotServiceTimeForReloadTime
		{
			get { return UseDepotServiceTimeForReloadTimeField; }
			set { UseDepotServiceTimeForReloadTimeField = value; }
		}

		[DataMember]
		public bool UseMaxRouteQuantitySize1
		{
			get { return UseMaxRouteQuantitySize1Field; }
			set { UseMaxRouteQuantitySize1Field = value; }
		}

		[DataMember]
		public bool UseMaxRouteQuantitySize2
		{
			get { return UseMaxRouteQuantitySize2Field; }
			set { UseMaxRouteQuantitySize2Field = value; }
		}

		[DataMember]
		public bool UseMaxRouteQuantitySize3
		{
			get { return UseMaxRouteQuantitySize3Field; }
			set { UseMaxRouteQuantitySize3Field = value; }
		}

		[DataMember]
		public bool UseOriginAsReloadDepot
		{
			get { return UseOriginAsReloadDepotField; }
			set { UseOriginAsReloadDepotField = value; }
		}

		[DataMember]
		public TimeSpan VariableReloadTime
		{
			get { return VariableReloadTimeField; }
			set { VariableReloadTimeField = value; }
		}
	}
}
