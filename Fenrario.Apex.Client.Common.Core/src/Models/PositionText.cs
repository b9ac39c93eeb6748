namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PositionText", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PositionText : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private Address AddressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NearbyPOIField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RelativePositionDetail RelativePositionDetailField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NearbyPOI
        {
            get
            {
                return this.NearbyPOIField;
            }
            set
            {
                this.NearbyPOIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelativePositionDetail RelativePositionDetail
        {
            get
            {
                return this.RelativePositionDetailField;
            }
            set
            {
                this.RelativePositionDetailField = value;
            }
        }
    }
}
