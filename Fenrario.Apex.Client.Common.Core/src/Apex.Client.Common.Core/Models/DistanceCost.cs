using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DistanceCost", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DistanceCost : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject, Fenrario.Apex.Client.Common.Core.Interfaces.IDoubleValueEntity, System.IComparable {
        
        [OptionalFieldAttribute()]
        private string DistanceUnit_UnitField;
        
        [OptionalFieldAttribute()]
        private double ValueField;
        
        [DataMemberAttribute()]
        public string DistanceUnit_Unit {
            get {
                return this.DistanceUnit_UnitField;
            }
            set {
                this.DistanceUnit_UnitField = value;
            }
        }
        
        [DataMemberAttribute()]
        public double Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
        
        [DataMemberAttribute()]
        public DistanceUnit Unit {
            get {
                DistanceUnit enumValue = new DistanceUnit();
                Enum.TryParse(this.DistanceUnit_Unit, out enumValue);
                return enumValue;
            }
            set {
                this.DistanceUnit_Unit = value.ToString();
            }
        }
        public DistanceCost()
        {
            this.Unit = DistanceUnit.Miles;
        }
        
        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var cost = obj as DistanceCost;
            if (cost == null)
                return false;
            return CompareTo(cost) == 0;
        }

        public int CompareTo(object obj)
        {
            var cost = obj as DistanceCost;
            if (cost == null)
                throw new ArgumentException("Object is not a DistanceCost");
            return Value.CompareTo(cost.Value);
        }

        public static bool operator >=(DistanceCost x, DistanceCost y)
        {
            return x.CompareTo(y) >= 0;
        }

        public static bool operator <=(DistanceCost x, DistanceCost y)
        {
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(DistanceCost x, DistanceCost y)
        {
            return x.CompareTo(y) > 0;
        }

        public static bool operator <(DistanceCost x, DistanceCost y)
        {
            return x.CompareTo(y) < 0;
        }

        public static bool operator ==(DistanceCost x, DistanceCost y)
        {
            if ((object)x == null && (object)y == null)
                return true;
            if ((object)x == null || (object)y == null)
                return false;
            return x.CompareTo(y) == 0;
        }

        public static bool operator !=(DistanceCost x, DistanceCost y)
        {
            if ((object)x == null && (object)y == null)
                return false;
            if ((object)x == null || (object)y == null)
                return true;
            return x.CompareTo(y) != 0;
        }

    }
}
