using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="PerformanceMonitoringAggregateData", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PerformanceMonitoringAggregateData : DataTransferObject
    {
        
        [OptionalField()]
        private string DescriptionField;
        
        [OptionalField()]
        private long EntityKeyField;
        
        [OptionalField()]
        private string EntityTypeField;
        
        [OptionalField()]
        private string IdentifierField;
        
        [OptionalField()]
        private System.DateTime LastUpdatedTimeField;
        
        [OptionalField()]
        private PerformanceMonitoringMetrics MetricsField;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public long EntityKey
        {
            get
            {
                return this.EntityKeyField;
            }
            set
            {
                this.EntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string EntityType
        {
            get
            {
                return this.EntityTypeField;
            }
            set
            {
                this.EntityTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public System.DateTime LastUpdatedTime
        {
            get
            {
                return this.LastUpdatedTimeField;
            }
            set
            {
                this.LastUpdatedTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public PerformanceMonitoringMetrics Metrics
        {
            get
            {
                return this.MetricsField;
            }
            set
            {
                this.MetricsField = value;
            }
        }
    }
}
