namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OpportunityExample", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class OpportunityExample : DomainEntity 
    {
        [OptionalField]
        private byte[] BaseImageField;

        [OptionalField]
        private OpportunityMetrics BaseMetricsField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private OpportunityMetrics OpportunityMetricsField;

        [OptionalField]
        private byte[] OptimizedImageField;

        [DataMember]
        public byte[] BaseImage
        {
            get { return BaseImageField; }
            set { BaseImageField = value; }
        }

        [DataMember]
        public OpportunityMetrics BaseMetrics
        {
            get { return BaseMetricsField; }
            set { BaseMetricsField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public OpportunityMetrics OpportunityMetrics
        {
            get { return OpportunityMetricsField; }
            set { OpportunityMetricsField = value; }
        }

        [DataMember]
        public byte[] OptimizedImage
        {
            get { return OptimizedImageField; }
            set { OptimizedImageField = value; }
        }
    }
}
