using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "OnStopPlacementInfo", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class OnStopPlacementInfo : DataTransferObject
	{
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "OnStopPlacementInfo.OnStopPlacementStopType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
		public enum OnStopPlacementStopType
		{
			[EnumMember]
			Other,
			[EnumMember]
			ServiceableStop,
			[EnumMember]
			NonServiceableStop,
			[EnumMember]
			MidRouteDepotStop,
			[EnumMember]
			RestrictedStop,
			[EnumMember]
			RouteDelayStop,
			[EnumMember]
			UnknownStop,
			[EnumMember]
			DiversionStop
		}

		[OptionalField]
		private string LocationDescriptionField;
		[OptionalField]
		private string LocationIdentifierField;
		[OptionalField]
		private string OnStopPlacementStopType_StopTypeField;
		[OptionalField]
		private int? SequenceNumberField;

		[DataMember]
		public string LocationDescription { get { return LocationDescriptionField; } set { LocationDescriptionField = value; } }

		[DataMember]
		public string LocationIdentifier { get { return LocationIdentifierField; } set { LocationIdentifierField = value; } }

		[DataMember]
		public string OnStopPlacementStopType_StopType { get { return OnStopPlacementStopType_StopTypeField; } set { OnStopPlacementStopType_StopTypeField = value; } }

		[DataMember]
		public int? SequenceNumber { get { return SequenceNumberField; } set { SequenceNumberField = value; } }

		[DataMember]
		public OnStopPlacementStopType StopType { get { Enum.TryParse(OnStopPlacementStopType_StopType, out OnStopPlacementStopType _result); return _result; } set { OnStopPlacementStopType_StopType = value.ToString(); } }
	}
}
