using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "UpdateRouteFromPointsArgs", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class UpdateRouteFromPointsArgs : DataTransferObject
	{
		[OptionalField]
		private PropertyInclusionMode ReturnInclusionModeField;
		[OptionalField]
		private PropertyOptions ReturnPropertyOptionsField;
		[OptionalField]
		private long RouteEntityKeyField;
		[OptionalField]
		private SaveStopFromPointArgs[] SaveStopFromPointArgsListField;

		[DataMember]
		public PropertyInclusionMode ReturnInclusionMode { get { return ReturnInclusionModeField; } set { ReturnInclusionModeField = value; } }

		[DataMember]
		public PropertyOptions ReturnPropertyOptions { get { return ReturnPropertyOptionsField; } set { ReturnPropertyOptionsField = value; } }

		[DataMember]
		public long RouteEntityKey { get { return RouteEntityKeyField; } set { RouteEntityKeyField = value; } }

		[DataMember]
		public SaveStopFromPointArgs[] SaveStopFromPointArgsList { get { return SaveStopFromPointArgsListField; } set { SaveStopFromPointArgsListField = value; } }
	}
}
