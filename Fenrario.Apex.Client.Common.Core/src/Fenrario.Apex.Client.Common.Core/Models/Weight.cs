using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Weight", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Weight : DataTransferObject, Fenrario.Apex.Client.Common.Core.Interfaces.IDoubleValueEntity, System.IComparable {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnit_UnitField;
        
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeightUnit_Unit {
            get {
                return this.WeightUnit_UnitField;
            }
            set {
                this.WeightUnit_UnitField = value;
            }
        }


        public Weight() { Unit = SingleRegionContext.CurrentWeightUnit; }


        public override string ToString() {
          var builder = new System.Text.StringBuilder();
          builder.AppendFormat(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.WeightStringFormat, Value, Unit.ToLocalizedString());
          return builder.ToString();
        }

        public override int GetHashCode() {
            return Value.GetHashCode();
        }

        public override bool Equals(object obj) {
            var weight = obj as Weight;
            if (weight == null)
                return false;
            return CompareTo(weight) == 0;
        }

        public int CompareTo(object obj) {
            var weight = obj as Weight;
            if (weight != null)
                return Value.CompareTo(weight.Value);
            throw new ArgumentException("Object is not a Weight");
        }

        public static bool operator >=(Weight x, Weight y) {
            return x.CompareTo(y) >= 0;
        }
        public static bool operator <=(Weight x, Weight y) {
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(Weight x, Weight y) {
            return x.CompareTo(y) > 0;
        }

        public static bool operator <(Weight x, Weight y) {
            return x.CompareTo(y) < 0;
        }

        public static bool operator ==(Weight x, Weight y) {
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return true;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;
            return x.CompareTo(y) == 0;
        }

        public static bool operator !=(Weight x, Weight y) {
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return false;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return true;
            return x.CompareTo(y) != 0;
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeightUnit Unit { 
            get {
                WeightUnit result;
                Enum.TryParse(WeightUnit_Unit, out result);
                return result;
            }
            set {
                WeightUnit_Unit = value.ToString(); 
            }
        }
    }
}
