using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
	public class TransmissionGearState : DataTransferObject
	{
		[OptionalField(VersionAdded=1)]
		private int? SpecificGearValueField;

		[OptionalField(VersionAdded=1)]
		private string TransmissionGearPosition_GearPositionField;

        [DataMember]
        public int? SpecificGearValue
        {
            get { return this.SpecificGearValueField; }
            set { this.SpecificGearValueField = value; }
        }
        [DataMember]
        public string TransmissionGearPosition_GearPosition
        {
            get { return this.TransmissionGearPosition_GearPositionField; }
            set { this.TransmissionGearPosition_GearPositionField = value; }
        }
        [DataMember]
        public TransmissionGearPosition GearPosition
        {
			get { TransmissionGearPosition result; Enum.TryParse(this.TransmissionGearPosition_GearPosition, out result); return result; }
			set { this.TransmissionGearPosition_GearPosition = value.ToString(); }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name="TransmissionGearState.TransmissionGearPosition", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum TransmissionGearPosition
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            Reverse = 1,
            [EnumMember]
            Park = 2,
            [EnumMember]
            Neutral = 3,
            [EnumMember]
            Drive = 4,
            [EnumMember]
            SpecificGear = 5,
        }
    }
}
