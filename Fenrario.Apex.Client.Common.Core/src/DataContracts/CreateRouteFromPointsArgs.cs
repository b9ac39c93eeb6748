using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "CreateRouteFromPointsArgs", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class CreateRouteFromPointsArgs : DataTransferObject
	{
		[OptionalField]
		private Coordinate OriginCoordinateField;
		[OptionalField]
		private DateTime PlannedStartTimeField;
		[OptionalField]
		private PropertyInclusionMode ReturnInclusionModeField;
		[OptionalField]
		private PropertyOptions ReturnPropertyOptionsField;
		[OptionalField]
		private string RouteDescriptionField;
		[OptionalField]
		private string RouteIdentifierField;
		[OptionalField]
		private SaveStopFromPointArgs[] SaveStopFromPointArgsListField;
		[OptionalField]
		private long TelematicsDeviceEntityKeyField;

		[DataMember]
		public Coordinate OriginCoordinate { get { return OriginCoordinateField; } set { OriginCoordinateField = value; } }

		[DataMember]
		public DateTime PlannedStartTime { get { return PlannedStartTimeField; } set { PlannedStartTimeField = value; } }

		[DataMember]
		public PropertyInclusionMode ReturnInclusionMode { get { return ReturnInclusionModeField; } set { ReturnInclusionModeField = value; } }

		[DataMember]
		public PropertyOptions ReturnPropertyOptions { get { return ReturnPropertyOptionsField; } set { ReturnPropertyOptionsField = value; } }

		[DataMember]
		public string RouteDescription { get { return RouteDescriptionField; } set { RouteDescriptionField = value; } }

		[DataMember]
		public string RouteIdentifier { get { return RouteIdentifierField; } set { RouteIdentifierField = value; } }

		[DataMember]
		public SaveStopFromPointArgs[] SaveStopFromPointArgsList { get { return SaveStopFromPointArgsListField; } set { SaveStopFromPointArgsListField = value; } }

		[DataMember]
		public long TelematicsDeviceEntityKey { get { return TelematicsDeviceEntityKeyField; } set { TelematicsDeviceEntityKeyField = value; } }
	}
}
