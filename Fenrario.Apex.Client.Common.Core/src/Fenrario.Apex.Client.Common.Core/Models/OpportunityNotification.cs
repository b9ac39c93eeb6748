namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Interfaces;
    using Resources;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OpportunityNotification", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class OpportunityNotification : AggregateRootEntity 
    {
        [OptionalField]
        private long UserEntityKeyField;

        [DataMember]
        public long UserEntityKey
        {
            get { return UserEntityKeyField; }
            set { UserEntityKeyField = value; }
        }
    }
}
