using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Security;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NavRoutePathCreatedResourceEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class NavRoutePathCreatedResourceEvent : ResourceEvent
	{
		[OptionalField]
		private NavRecalculationCalculatorOptions CalculatorOptionsField;

		[OptionalField]
		private Coordinate CoordinateField;

		[OptionalField]
		private DateTime DepartedRouteTimestampField;

		[OptionalField]
		private Coordinate DeparturePointField;

		[OptionalField]
		private Coordinate DestinationCoordinateField;

		[OptionalField]
		private DateTime EndTimestampField;

		[OptionalField]
		private Coordinate MergePointField;

		[OptionalField]
		private Distance PathDepatureDistanceField;

		[OptionalField]
		private long[] RoutePathArcIdsField;

		[OptionalField]
		private NavRecalculationVehicleOptions VehicleOptionsField;

		[DataMember]
		public NavRecalculationCalculatorOptions CalculatorOptions
		{
			get { return CalculatorOptionsField; }
			set { CalculatorOptionsField = value; }
		}

		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		[DataMember]
		public DateTime DepartedRouteTimestamp
		{
			get { return DepartedRouteTimestampField; }
			set { DepartedRouteTimestampField = value; }
		}

		[DataMember]
		public Coordinate DeparturePoint
		{
			get { return DeparturePointField; }
			set { DeparturePointField = value; }
		}

		[DataMember]
		public Coordinate DestinationCoordinate
		{
			get { return DestinationCoordinateField; }
			set { DestinationCoordinateField = value; }
		}

		[DataMember]
		public DateTime EndTimestamp
		{
			get { return EndTimestampField; }
			set { EndTimestampField = value; }
		}

		[DataMember]
		public Coordinate MergePoint
		{
			get { return MergePointField; }
			set { MergePointField = value; }
		}

		[DataMember]
		public Distance PathDepatureDistance
		{
			get { return PathDepatureDistanceField; }
			set { PathDepatureDistanceField = value; }
		}

		[DataMember]
		public long[] RoutePathArcIds
		{
			get { return RoutePathArcIdsField; }
			set { RoutePathArcIdsField = value; }
		}

		[DataMember]
		public NavRecalculationVehicleOptions VehicleOptions
		{
			get { return VehicleOptionsField; }
			set { VehicleOptionsField = value; }
		}
	}
	
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NavRoutePathDeviationResourceEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class NavRoutePathDeviationResourceEvent : ResourceEvent
	{
		[OptionalField]
		private Coordinate CoordinateField;

		[OptionalField]
		private Distance DeviationDistanceThresholdField;

		[OptionalField]
		private Coordinate EndDeviationPointField;

		[OptionalField]
		private DateTime EndDeviationTimestampField;

		[OptionalField]
		private Distance MaxDeviatedDistanceField;

		[OptionalField]
		private TimeSpan? TimeInDeviationField;

		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		[DataMember]
		public Distance DeviationDistanceThreshold
		{
			get { return DeviationDistanceThresholdField; }
			set { DeviationDistanceThresholdField = value; }
		}

		[DataMember]
		public Coordinate EndDeviationPoint
		{
			get { return EndDeviationPointField; }
			set { EndDeviationPointField = value; }
		}

		[DataMember]
		public DateTime EndDeviationTimestamp
		{
			get { return EndDeviationTimestampField; }
			set { EndDeviationTimestampField = value; }
		}

		[DataMember]
		public Distance MaxDeviatedDistance
		{
			get { return MaxDeviatedDistanceField; }
			set { MaxDeviatedDistanceField = value; }
		}

		[DataMember]
		public TimeSpan? TimeInDeviation
		{
			get { return TimeInDeviationField; }
			set { TimeInDeviationField = value; }
		}
	}
	
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NavSpeedAlertResourceEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class NavSpeedAlertResourceEvent : ResourceEvent
	{
		[OptionalField]
		private Speed ActualSpeedField;

		[OptionalField]
		private Coordinate CoordinateField;

		[OptionalField]
		private Distance DistanceField;

		[OptionalField]
		private DateTime EndTimestampField;

		[OptionalField]
		private Speed OverLimitThresholdField;

		[OptionalField]
		private Speed PostedSpeedField;

		[DataMember]
		public Speed ActualSpeed
		{
			get { return ActualSpeedField; }
			set { ActualSpeedField = value; }
		}

		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		[DataMember]
		public Distance Distance
		{
			get { return DistanceField; }
			set { DistanceField = value; }
		}

		[DataMember]
		public DateTime EndTimestamp
		{
			get { return EndTimestampField; }
			set { EndTimestampField = value; }
		}

		[DataMember]
		public Speed OverLimitThreshold
		{
			get { return OverLimitThresholdField; }
			set { OverLimitThresholdField = value; }
		}

		[DataMember]
		public Speed PostedSpeed
		{
			get { return PostedSpeedField; }
			set { PostedSpeedField = value; }
		}
	}
	
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "PowerTakeOffResourceEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class PowerTakeOffResourceEvent : ResourceEvent
	{
		[OptionalField]
		private bool CompleteField;

		[OptionalField]
		private Distance DistanceField;

		[OptionalField]
		private DateTime EndTimestampField;

		[OptionalField]
		private TimeSpan StationaryTimeField;

		[OptionalField]
		private long TelematicsInputOutputAccessoryEntityKeyField;

		[OptionalField]
		private TimeSpan TravelTimeField;

		[DataMember]
		public bool Complete
		{
			get { return CompleteField; }
			set { CompleteField = value; }
		}

		[DataMember]
		public Distance Distance
		{
			get { return DistanceField; }
			set { DistanceField = value; }
		}

		[DataMember]
		public DateTime EndTimestamp
		{
			get { return EndTimestampField; }
			set { EndTimestampField = value; }
		}

		[DataMember]
		public TimeSpan StationaryTime
		{
			get { return StationaryTimeField; }
			set { StationaryTimeField = value; }
		}

		[DataMember]
		public long TelematicsInputOutputAccessoryEntityKey
		{
			get { return TelematicsInputOutputAccessoryEntityKeyField; }
			set { TelematicsInputOutputAccessoryEntityKeyField = value; }
		}

		[DataMember]
		public TimeSpan TravelTime
		{
			get { return TravelTimeField; }
			set { TravelTimeField = value; }
		}
	}
	
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NavMapVersionChangedEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class NavMapVersionChangedEvent : ResourceEvent
	{
		[OptionalField]
		private Coordinate CoordinateField;

		[OptionalField]
		private int MapEditsVersionField;

		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		[DataMember]
		public int MapEditsVersion
		{
			get { return MapEditsVersionField; }
			set { MapEditsVersionField = value; }
		}
	}
	
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NavWorkerChangedResourceEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class NavWorkerChangedResourceEvent : ResourceEvent
	{
		[OptionalField]
		private Coordinate CoordinateField;

		[OptionalField]
		private long? WorkerEntityKeyField;

		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		[DataMember]
		public long? WorkerEntityKey
		{
			get { return WorkerEntityKeyField; }
			set { WorkerEntityKeyField = value; }
		}
    }
}
