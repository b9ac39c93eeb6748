using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Correspondent", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Correspondent : DataTransferObject
    {
        [OptionalField]
        private long? BusinessUnitEntityKeyField;

        [OptionalField]
        private string DisplayNameField;

        [OptionalField]
        private long? UserEntityKeyField;

        [OptionalField]
        private long? WorkerEntityKeyField;

        [DataMember]
        public long? BusinessUnitEntityKey
        {
            get { return BusinessUnitEntityKeyField; }
            set { BusinessUnitEntityKeyField = value; }
        }

        [DataMember]
        public string DisplayName
        {
            get { return DisplayNameField; }
            set { DisplayNameField = value; }
        }

        [DataMember]
        public long? UserEntityKey
        {
            get { return UserEntityKeyField; }
            set { UserEntityKeyField = value; }
        }

        [DataMember]
        public long? WorkerEntityKey
        {
            get { return WorkerEntityKeyField; }
            set { WorkerEntityKeyField = value; }
        }
    }
}
