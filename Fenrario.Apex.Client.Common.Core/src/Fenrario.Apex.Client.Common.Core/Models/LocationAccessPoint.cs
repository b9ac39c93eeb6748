using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Namespace="http://fenrario.com/apex/DataContracts/")]
	public class LocationAccessPoint : DomainEntity
	{
		[OptionalField(VersionAdded=1)]
		private string AccessType_TypeField;

		[OptionalField(VersionAdded=1)]
		private Coordinate CoordinateField;

        [DataMember]
        public string AccessType_Type
        {
            get { return this.AccessType_TypeField; }
            set { this.AccessType_TypeField = value; }
        }
        [DataMember]
        public Coordinate Coordinate
        {
            get { return this.CoordinateField; }
            set { this.CoordinateField = value; }
        }
        [DataMember]
        public AccessType Type
        {
			get { AccessType result; Enum.TryParse(this.AccessType_Type, out result); return result; }
			set { this.AccessType_Type = value.ToString(); }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name="LocationAccessPoint.AccessType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum AccessType
        {
            [EnumMember]
            EntryAndExit = 0,
            [EnumMember]
            EntryOnly = 1,
            [EnumMember]
            ExitOnly = 2,
        }
	}
}
