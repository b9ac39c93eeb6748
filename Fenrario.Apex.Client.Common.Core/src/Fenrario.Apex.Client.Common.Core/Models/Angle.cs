using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Angle", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Angle : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AngleUnit_UnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AngleUnit_Unit {
            get {
                return this.AngleUnit_UnitField;
            }
            set {
                this.AngleUnit_UnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public AngleUnit Unit { 
            get {
                AngleUnit result;
                Enum.TryParse(AngleUnit_Unit, out result);
                return result;
            }
            set {
                AngleUnit_Unit = value.ToString(); 
            }
        }
    }
}
