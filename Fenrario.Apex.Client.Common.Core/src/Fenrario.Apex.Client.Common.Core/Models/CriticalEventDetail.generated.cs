using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// CriticalEventDetail
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "CriticalEventDetail", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	[KnownType(typeof(LDWCriticalEventDetail))]
	public class CriticalEventDetail : DomainEntity
	{
		#region Fields

		[OptionalField]
		private bool BendixCollisionMitigationTechnologyField;

		[OptionalField]
		private Coordinate CoordinateField;

		[OptionalField]
		private string CriticalEventDetailStatus_ABSBrakeControlField;

		[OptionalField]
		private string CriticalEventDetailStatus_ABSWarningLampField;

		[OptionalField]
		private string CriticalEventDetailStatus_BrakeStatusField;

		[OptionalField]
		private string CriticalEventDetailStatus_ClutchStatusField;

		[OptionalField]
		private string CriticalEventDetailStatus_CruiseStatusField;

		[OptionalField]
		private string CriticalEventDetailStatus_TractorMountedTrailerABSLampField;

		[OptionalField]
		private string CriticalEventDetailStatus_TrailerABSControlStatusField;

		[OptionalField]
		private int? EngineRPMField;

		[OptionalField]
		private TimeSpan? FollowingTimeField;

		[OptionalField]
		private double? GForceField;

		[OptionalField]
		private Speed GPSSpeedField;

		[OptionalField]
		private double? HeadingField;

		[OptionalField]
		private double? PercentThrottleField;

		[OptionalField]
		private Speed RoadSpeedField;

		[OptionalField]
		private bool RollOverProtectionBrakeField;

		[OptionalField]
		private bool RollOverProtectionEngineField;

		[OptionalField]
		private double TimeField;

		[OptionalField]
		private bool YawControlBrakeField;

		[OptionalField]
		private bool YawControlEngineField;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the value of the BendixCollisionMitigationTechnology
		/// </summary>
		[DataMember]
		public bool BendixCollisionMitigationTechnology
		{
			get { return BendixCollisionMitigationTechnologyField; }
			set { BendixCollisionMitigationTechnologyField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the Coordinate
		/// </summary>
		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_ABSBrakeControl
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_ABSBrakeControl
		{
			get { return CriticalEventDetailStatus_ABSBrakeControlField; }
			set { CriticalEventDetailStatus_ABSBrakeControlField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_ABSWarningLamp
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_ABSWarningLamp
		{
			get { return CriticalEventDetailStatus_ABSWarningLampField; }
			set { CriticalEventDetailStatus_ABSWarningLampField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_BrakeStatus
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_BrakeStatus
		{
			get { return CriticalEventDetailStatus_BrakeStatusField; }
			set { CriticalEventDetailStatus_BrakeStatusField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_ClutchStatus
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_ClutchStatus
		{
			get { return CriticalEventDetailStatus_ClutchStatusField; }
			set { CriticalEventDetailStatus_ClutchStatusField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_CruiseStatus
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_CruiseStatus
		{
			get { return CriticalEventDetailStatus_CruiseStatusField; }
			set { CriticalEventDetailStatus_CruiseStatusField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_TractorMountedTrailerABSLamp
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_TractorMountedTrailerABSLamp
		{
			get { return CriticalEventDetailStatus_TractorMountedTrailerABSLampField; }
			set { CriticalEventDetailStatus_TractorMountedTrailerABSLampField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the CriticalEventDetailStatus_TrailerABSControlStatus
		/// </summary>
		[DataMember]
		public string CriticalEventDetailStatus_TrailerABSControlStatus
		{
			get { return CriticalEventDetailStatus_TrailerABSControlStatusField; }
			set { CriticalEventDetailStatus_TrailerABSControlStatusField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the EngineRPM
		/// </summary>
		[DataMember]
		public int? EngineRPM
		{
			get { return EngineRPMField; }
			set { EngineRPMField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the FollowingTime
		/// </summary>
		[DataMember]
		public TimeSpan? FollowingTime
		{
			get { return FollowingTimeField; }
			set { FollowingTimeField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the GForce
		/// </summary>
		[DataMember]
		public double? GForce
		{
			get { return GForceField; }
			set { GForceField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the GPSSpeed
		/// </summary>
		[DataMember]
		public Speed GPSSpeed
		{
			get { return GPSSpeedField; }
			set { GPSSpeedField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the Heading
		/// </summary>
		[DataMember]
		public double? Heading
		{
			get { return HeadingField; }
			set { HeadingField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the PercentThrottle
		/// </summary>
		[DataMember]
		public double? PercentThrottle
		{
			get { return PercentThrottleField; }
			set { PercentThrottleField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the RoadSpeed
		/// </summary>
		[DataMember]
		public Speed RoadSpeed
		{
			get { return RoadSpeedField; }
			set { RoadSpeedField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the RollOverProtectionBrake
		/// </summary>
		[DataMember]
		public bool RollOverProtectionBrake
		{
			get { return RollOverProtectionBrakeField; }
			set { RollOverProtectionBrakeField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the RollOverProtectionEngine
		/// </summary>
		[DataMember]
		public bool RollOverProtectionEngine
		{
			get { return RollOverProtectionEngineField; }
			set { RollOverProtectionEngineField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the Time
		/// </summary>
		[DataMember]
		public double Time
		{
			get { return TimeField; }
			set { TimeField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the YawControlBrake
		/// </summary>
		[DataMember]
		public bool YawControlBrake
		{
			get { return YawControlBrakeField; }
			set { YawControlBrakeField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the YawControlEngine
		/// </summary>
		[DataMember]
		public bool YawControlEngine
		{
			get { return YawControlEngineField; }
			set { YawControlEngineField = value; }
		}

		#endregion

		#region ABSBrakeControl Aliased Property

		/// <summary>
		/// Gets or sets the value of the ABSBrakeControl
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus ABSBrakeControl
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_ABSBrakeControl, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_ABSBrakeControl = value.ToString();
			}
		}

		#endregion

		#region ABSWarningLamp Aliased Property

		/// <summary>
		/// Gets or sets the value of the ABSWarningLamp
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus ABSWarningLamp
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_ABSWarningLamp, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_ABSWarningLamp = value.ToString();
			}
		}

		#endregion

		#region BrakeStatus Aliased Property

		/// <summary>
		/// Gets or sets the value of the BrakeStatus
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus BrakeStatus
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_BrakeStatus, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_BrakeStatus = value.ToString();
			}
		}

		#endregion

		#region ClutchStatus Aliased Property

		/// <summary>
		/// Gets or sets the value of the ClutchStatus
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus ClutchStatus
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_ClutchStatus, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_ClutchStatus = value.ToString();
			}
		}

		#endregion

		#region CruiseStatus Aliased Property

		/// <summary>
		/// Gets or sets the value of the CruiseStatus
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus CruiseStatus
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_CruiseStatus, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_CruiseStatus = value.ToString();
			}
		}

		#endregion

		#region TractorMountedTrailerABSLamp Aliased Property

		/// <summary>
		/// Gets or sets the value of the TractorMountedTrailerABSLamp
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus TractorMountedTrailerABSLamp
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_TractorMountedTrailerABSLamp, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_TractorMountedTrailerABSLamp = value.ToString();
			}
		}

		#endregion

		#region TrailerABSControlStatus Aliased Property

		/// <summary>
		/// Gets or sets the value of the TrailerABSControlStatus
		/// </summary>
		/// <value>Type: <see cref="CriticalEventDetailStatus"/>.</value>
		[DataMember]
		public CriticalEventDetailStatus TrailerABSControlStatus
		{
			get
			{
				CriticalEventDetailStatus status;
				Enum.TryParse<CriticalEventDetailStatus>(CriticalEventDetailStatus_TrailerABSControlStatus, out status);
				return status;
			}
			set
			{
				CriticalEventDetailStatus_TrailerABSControlStatus = value.ToString();
			}
		}

		#endregion
	}
}
