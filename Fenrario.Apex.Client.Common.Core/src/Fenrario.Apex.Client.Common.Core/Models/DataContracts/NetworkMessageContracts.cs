using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NetworkStreet", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class NetworkStreet : DataTransferObject
	{
		[OptionalField]
		private string CompassDirection_RouteDirectionField;
		[OptionalField]
		private string NameField;
		[OptionalField]
		private string PostfixField;
		[OptionalField]
		private string PrefixField;
		[OptionalField]
		private bool RouteDirectionSpecifiedField;
		[OptionalField]
		private int? ShieldCodeField;
		[OptionalField]
		private string TypeField;

		[DataMember]
		public string CompassDirection_RouteDirection
		{
			get { return CompassDirection_RouteDirectionField; }
			set { CompassDirection_RouteDirectionField = value; }
		}

		[DataMember]
		public string Name
		{
			get { return NameField; }
			set { NameField = value; }
		}

		[DataMember]
		public string Postfix
		{
			get { return PostfixField; }
			set { PostfixField = value; }
		}

		[DataMember]
		public string Prefix
		{
			get { return PrefixField; }
			set { PrefixField = value; }
		}

		[DataMember]
		public bool RouteDirectionSpecified
		{
			get { return RouteDirectionSpecifiedField; }
			set { RouteDirectionSpecifiedField = value; }
		}

		[DataMember]
		public int? ShieldCode
		{
			get { return ShieldCodeField; }
			set { ShieldCodeField = value; }
		}

		[DataMember]
		public string Type
		{
			get { return TypeField; }
			set { TypeField = value; }
		}

		[DataMember]
		public CompassDirection RouteDirection
		{
			get
			{
				CompassDirection result;
				Enum.TryParse<CompassDirection>(CompassDirection_RouteDirection, out result);
				return result;
			}
			set { CompassDirection_RouteDirection = value.ToString(); }
		}

		#region Validators to highlight invalid fields..
        #region Prefix validator..
		public static StringValidationRule PrefixValidator = new StringValidationRule { MaxLength = 2 };
        #endregion

        #region Postfix validator..
        public static StringValidationRule PostfixValidator = new StringValidationRule { MaxLength = 2 };
        #endregion  

		#region Name validator..
		public static StringValidationRule NameValidator = new StringValidationRule { MaxLength = 128 };
		#endregion

        #region Type validator..
        public static StringValidationRule TypeValidator = new StringValidationRule { MaxLength = 4 };
        #endregion	     
		#endregion
	}

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NetworkPointAddress", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class NetworkPointAddress : INetworkSpatial
	{
		[OptionalField]
		private string HouseNumberField;
		[OptionalField]
		private Locality LocalityField;
		[OptionalField]
		private Coordinate PointField;
		[OptionalField]
		private NetworkStreet[] StreetsField;

		[DataMember]
		public string HouseNumber
		{
			get { return HouseNumberField; }
			set { HouseNumberField = value; }
		}

		[DataMember]
		public Locality Locality
		{
			get { return LocalityField; }
			set { LocalityField = value; }
		}

		[DataMember]
		public Coordinate Point
		{
			get { return PointField; }
			set { PointField = value; }
		}

		[DataMember]
		public NetworkStreet[] Streets
		{
			get { return StreetsField; }
			set { StreetsField = value; }
		}
	}

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "NetworkRestrictedPath", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class NetworkRestrictedPath : INetworkSpatial, IMappable
	{
		[OptionalField]
		private NetworkArcEndpointID[] ArcEndpointIDsField;
		[OptionalField]
		private string DescriptionField;
		[OptionalField]
		private NetworkInstanceID InstanceIDField;
		[OptionalField]
		private PointPath PointsField;
		[OptionalField]
		private NetworkRestrictedPathRule[] RulesField;

		[DataMember]
		public NetworkArcEndpointID[] ArcEndpointIDs
		{
			get { return ArcEndpointIDsField; }
			set { ArcEndpointIDsField = value; }
		}

		[DataMember]
		public string Description
		{
			get { return DescriptionField; }
			set { DescriptionField = value; }
		}

		[DataMember]
		public NetworkInstanceID InstanceID
		{
			get { return InstanceIDField; }
			set { InstanceIDField = value; }
		}

		[DataMember]
		public PointPath Points
		{
			get { return PointsField; }
			set { PointsField = value; }
		}

		[DataMember]
		public NetworkRestrictedPathRule[] Rules
		{
			get { return RulesField; }
			set { RulesField = value; }
		}

		#region Validators to highlight invalid fields...
		#region Description validator...
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule
		{
			Required = true,
		};
		#endregion
		#endregion
	    public override string ToString()
	    {
            return string.Format(ProjectResources.NetworkRestrictedPathDescriptionFormat, Description);
        }

        public override bool Equals(object obj)
        {
            var restrictedPath = obj as NetworkRestrictedPath;
            if ((restrictedPath == null) || (restrictedPath.InstanceID == null) || (restrictedPath.InstanceID.Identifier == null) || (InstanceID == null) || (InstanceID.Identifier == null))
                return false;

            return restrictedPath.InstanceID.Identifier.Value == InstanceID.Identifier.Value;
        }

        public override int GetHashCode()
        {
            if ((InstanceID != null) && (InstanceID.Identifier != null))
                return InstanceID.Identifier.Value.GetHashCode();
            return 0;
        }

        public NetworkTravelModelType Type
        {
            get { return Rules != null && Rules.FirstOrDefault(r => r.TravelModelType == NetworkTravelModelType.Restricted) != null ? NetworkTravelModelType.Restricted : NetworkTravelModelType.RushHour; }
        }

        public string MapDescription
        {
            get { return ToString(); }
        }
	}

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkTravelRule", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(NetworkTravelPolygonRule))]
    [KnownType(typeof(NetworkRestrictedPathRule))]
    public class NetworkTravelRule : DataTransferObject
    {
        [OptionalField]
        private string NetworkTravelModelTimePeriodType_TravelModelTimePeriodField;
        [OptionalField]
        private string NetworkTravelModelType_TravelModelTypeField;
        [OptionalField]
        private NetworkSpeedModifier SpeedModifierField;
        [OptionalField]
        private NetworkVehicleConstraint[] VehicleConstraintsField;

        [DataMember]
        public string NetworkTravelModelTimePeriodType_TravelModelTimePeriod
        {
            get { return NetworkTravelModelTimePeriodType_TravelModelTimePeriodField; }
            set { NetworkTravelModelTimePeriodType_TravelModelTimePeriodField = value; }
        }

        [DataMember]
        public string NetworkTravelModelType_TravelModelType
        {
            get { return NetworkTravelModelType_TravelModelTypeField; }
            set { NetworkTravelModelType_TravelModelTypeField = value; }
        }

        [DataMember]
        public NetworkSpeedModifier SpeedModifier
        {
            get { return SpeedModifierField; }
            set { SpeedModifierField = value; }
        }

        [DataMember]
        public NetworkVehicleConstraint[] VehicleConstraints
        {
            get { return VehicleConstraintsField; }
            set { VehicleConstraintsField = value; }
        }

        [DataMember]
        public NetworkTravelModelTimePeriodType TravelModelTimePeriod
        {
            get
            {
                NetworkTravelModelTimePeriodType result;
                Enum.TryParse<NetworkTravelModelTimePeriodType>(NetworkTravelModelTimePeriodType_TravelModelTimePeriod, out result);
                return result;
            }
            set { NetworkTravelModelTimePeriodType_TravelModelTimePeriod = value.ToString(); }
        }

        [DataMember]
        public NetworkTravelModelType TravelModelType
        {
            get
            {
                NetworkTravelModelType result;
                Enum.TryParse<NetworkTravelModelType>(NetworkTravelModelType_TravelModelType, out result);
                return result;
            }
            set { NetworkTravelModelType_TravelModelType = value.ToString(); }
        }

        public static readonly double DefaultSpeed = 50;
        public static readonly double DefaultPercentage = 100;
        public static DoubleValidationRule SpeedOverrideValidator = new DoubleValidationRule
        {
            MinValue = 1,
            MaxValue = 150,
            Precision = 0,
            ValidatedProperty = ProjectResources.SpeedOverrideTitle
        };

        public static DoubleValidationRule SpeedPercentageValidator = new DoubleValidationRule
        {
            MinValue = 1,
            MaxValue = 200,
            Precision = 0,
            ValidatedProperty = ProjectResources.SpeedPercentageTitle
        };

        public NetworkTravelRule()
        {
            SpeedModifier = new NetworkSpeedModifier();
            SpeedModifier.IsRelative = false;
            SpeedModifier.Speed = new Speed { Value = DefaultSpeed };
            SpeedModifier.Percentage = DefaultPercentage;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkTravelPolygonRule", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkTravelPolygonRule : NetworkTravelRule
    {
        [OptionalField]
        private string NetworkArcRenderingCodeFlags_RenderingCodesField;

        [DataMember]
        public string NetworkArcRenderingCodeFlags_RenderingCodes
        {
            get { return NetworkArcRenderingCodeFlags_RenderingCodesField; }
            set { NetworkArcRenderingCodeFlags_RenderingCodesField = value; }
        }

        [DataMember]
        public NetworkArcRenderingCodeFlags RenderingCodes
        {
            get
            {
                NetworkArcRenderingCodeFlags result;
                Enum.TryParse<NetworkArcRenderingCodeFlags>(NetworkArcRenderingCodeFlags_RenderingCodes, out result);
                return result;
            }
            set { NetworkArcRenderingCodeFlags_RenderingCodes = value.ToString(); }
        }

        public NetworkTravelPolygonRule()
        {
            RenderingCodes = NetworkArcRenderingCodeFlags.All;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkRestrictedPathRule", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkRestrictedPathRule : NetworkTravelRule
    {
        [OptionalField]
        private string NetworkTravelDirection_TravelDirectionField;

        [DataMember]
        public string NetworkTravelDirection_TravelDirection
        {
            get { return NetworkTravelDirection_TravelDirectionField; }
            set { NetworkTravelDirection_TravelDirectionField = value; }
        }

        [DataMember]
        public NetworkTravelDirection TravelDirection
        {
            get
            {
                NetworkTravelDirection result;
                Enum.TryParse<NetworkTravelDirection>(NetworkTravelDirection_TravelDirection, out result);
                return result;
            }
            set { NetworkTravelDirection_TravelDirection = value.ToString(); }
        }

        public NetworkRestrictedPathRule()
        {
            TravelDirection = NetworkTravelDirection.TwoWay;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NetworkTravelPolygon", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkTravelPolygon : INetworkSpatial, IMappable
    {
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private NetworkInstanceID InstanceIDField;
        [OptionalField]
        private Polygon PolygonField;
        [OptionalField]
        private NetworkTravelPolygonRule[] RulesField;

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public NetworkInstanceID InstanceID
        {
            get { return InstanceIDField; }
            set { InstanceIDField = value; }
        }

        [DataMember]
        public Polygon Polygon
        {
            get { return PolygonField; }
            set { PolygonField = value; }
        }

        [DataMember]
        public NetworkTravelPolygonRule[] Rules
        {
            get { return RulesField; }
            set { RulesField = value; }
        }

		#region Validators to highlight invalid fields...
		#region Description validator...
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule
		{
			Required = true,
		};
		#endregion
		#endregion
        public override string ToString()
        {
            return string.Format(ProjectResources.NetworkTravelPolygonDescriptionFormat, Description);
        }

        public override bool Equals(object obj)
        {
            var travelPolygon = obj as NetworkTravelPolygon;
            if ((travelPolygon == null) || (travelPolygon.InstanceID == null) || (travelPolygon.InstanceID.Identifier == null) || (InstanceID == null) || (InstanceID.Identifier == null))
                return false;

            return travelPolygon.InstanceID.Identifier.Value == InstanceID.Identifier.Value;
        }

        public override int GetHashCode()
        {
            if ((InstanceID != null) && (InstanceID.Identifier != null))
                return InstanceID.Identifier.Value.GetHashCode();
            return 0;
        }

        public NetworkTravelModelType Type
        {
            get { return Rules != null && Rules.FirstOrDefault(r => r.TravelModelType == NetworkTravelModelType.Restricted) != null ? NetworkTravelModelType.Restricted : NetworkTravelModelType.RushHour; }
        }

        public string MapDescription
        {
            get { return ToString(); }
        }
    }
}
