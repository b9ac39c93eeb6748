namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
   
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculateCreateTerritoriesTargetsParameters", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CalculateCreateTerritoriesTargetsParameters : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private long SessionEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private string TargetType_TargetField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double TargetValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SessionEntityKey
        {
            get
            {
                return this.SessionEntityKeyField;
            }
            set
            {
                this.SessionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetType_Target
        {
            get
            {
                return this.TargetType_TargetField;
            }
            set
            {
                this.TargetType_TargetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TargetValue
        {
            get
            {
                return this.TargetValueField;
            }
            set
            {
                this.TargetValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TargetType Target
        {
            get
            {
                TargetType enumVar;
                System.Enum.TryParse(this.TargetType_Target, out enumVar);
                return enumVar;
            }
            set
            {
                this.TargetType_Target = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CalculateCreateTerritoriesTargetsParameters.TargetType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum TargetType
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NumberOfTerritories = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            QuantitySize1 = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            QuantitySize2 = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            QuantitySize3 = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceTime = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NumberOfStops = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NumberOfOrders = 6,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 7,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            StopDuration = 8,
        }
    }
}
