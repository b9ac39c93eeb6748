namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelArcLabel", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TravelArcLabel : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private NetworkArcEndpointID ArcEndpointIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private TravelCost CostField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.UInt64 ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArcEndpointID ArcEndpointID
        {
            get
            {
                return this.ArcEndpointIDField;
            }
            set
            {
                this.ArcEndpointIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelCost Cost
        {
            get
            {
                return this.CostField;
            }
            set
            {
                this.CostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.UInt64 Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }
}
