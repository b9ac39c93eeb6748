namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CorrespondenceSenderStatus", Namespace="http://fenrario.com/apex/DataContracts/"), Serializable, DebuggerStepThrough]
    public class CorrespondenceSenderStatus : DataTransferObject
    {
        [OptionalField]
        private long? BusinessUnitEntityKeyField;
        [OptionalField]
        private string DisplayNameField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private bool IsTrashField;
        [OptionalField]
        private long? UserEntityKeyField;
        [OptionalField]
        private long? WorkerEntityKeyField;

        [DataMember]
        public long? BusinessUnitEntityKey
        {
            get
            {
                return this.BusinessUnitEntityKeyField;
            }
            set
            {
                this.BusinessUnitEntityKeyField = value;
            }
        }

        [DataMember]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }

        [DataMember]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }

        [DataMember]
        public bool IsTrash
        {
            get
            {
                return this.IsTrashField;
            }
            set
            {
                this.IsTrashField = value;
            }
        }

        [DataMember]
        public long? UserEntityKey
        {
            get
            {
                return this.UserEntityKeyField;
            }
            set
            {
                this.UserEntityKeyField = value;
            }
        }

        [DataMember]
        public long? WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }
    }
}
