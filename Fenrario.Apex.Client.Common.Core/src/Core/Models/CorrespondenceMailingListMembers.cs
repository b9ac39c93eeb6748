namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    ///Model for a Correspondence Mailing List Member
    ///</summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CorrespondenceMailingListMember", Namespace = "http://vendor.example/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CorrespondenceMailingListMemberRegion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CorrespondenceMailingListMemberDepot))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CorrespondenceMailingListMemberWorker))]
    public class CorrespondenceMailingListMember : DomainEntity
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        /// <summary>
        ///Description of the Correspondence Mailing List Member
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        ///Identifier of the Correspondence Mailing List Member
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }

    /// <summary>
    ///Model for a Correspondence Mailing List Member - Region specific.
    ///</summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CorrespondenceMailingListMemberRegion", Namespace = "http://vendor.example/apex/DataContracts/")]
    public class CorrespondenceMailingListMemberRegion : CorrespondenceMailingListMember
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionEntityKeyField;
        
        /// <summary>
        ///New regionEntityKey
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionEntityKey
        {
            get
            {
                return this.RegionEntityKeyField;
            }
            set
            {
                this.RegionEntityKeyField = value;
            }
        }
    }

    /// <summary>
    ///Model for a Correspondence Mailing List Member - Depot specific.
    ///</summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CorrespondenceMailingListMemberDepot", Namespace = "http://vendor.example/apex/DataContracts/")]
    public class CorrespondenceMailingListMemberDepot : CorrespondenceMailingListMember
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DepotEntityKeyField;
        
        /// <summary>
        ///New depotEntityKey
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DepotEntityKey
        {
            get
            {
                return this.DepotEntityKeyField;
            }
            set
            {
                this.DepotEntityKeyField = value;
            }
        }
    }

    /// <summary>
    ///Model for a Correspondence Mailing List Member - Worker specific.
    ///</summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CorrespondenceMailingListMemberWorker", Namespace = "http://vendor.example/apex/DataContracts/")]
    public class CorrespondenceMailingListMemberWorker : CorrespondenceMailingListMember
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WorkerEntityKeyField;
        
        /// <summary>
        ///New workerEntityKey
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long WorkerEntityKey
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
