using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "SaveStopFromPointArgs", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class SaveStopFromPointArgs : DataTransferObject
	{
		[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
		[DataContract(Name = "SaveStopFromPointArgs.StopCreationMethod", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
		public enum StopCreationMethod
		{
			[EnumMember]
			FromLocation,
			[EnumMember]
			FromAdress,
			[EnumMember]
			FromCoordinate
		}

		[OptionalField]
		private Address AddressField;
		[OptionalField]
		private Coordinate CoordinateField;
		[OptionalField]
		private long? ServiceLocationEntityKeyField;
		[OptionalField]
		private string StopCreationMethod_CreationMethodField;

		[DataMember]
		public Address Address { get { return AddressField; } set { AddressField = value; } }

		[DataMember]
		public Coordinate Coordinate { get { return CoordinateField; } set { CoordinateField = value; } }

		[DataMember]
		public long? ServiceLocationEntityKey { get { return ServiceLocationEntityKeyField; } set { ServiceLocationEntityKeyField = value; } }

		[DataMember]
		public string StopCreationMethod_CreationMethod { get { return StopCreationMethod_CreationMethodField; } set { StopCreationMethod_CreationMethodField = value; } }

		[DataMember]
		public StopCreationMethod CreationMethod { get { Enum.TryParse(StopCreationMethod_CreationMethod, out StopCreationMethod _result); return _result; } set { StopCreationMethod_CreationMethod = value.ToString(); } }
	}
}
