using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiquidVolume", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LiquidVolume : DataTransferObject, Fenrario.Apex.Client.Common.Core.Interfaces.IDoubleValueEntity, System.IComparable {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LiquidVolumeUnit_UnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiquidVolumeUnit_Unit {
            get {
                return this.LiquidVolumeUnit_UnitField;
            }
            set {
                this.LiquidVolumeUnit_UnitField = value;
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


        public LiquidVolume() { Unit = SingleRegionContext.CurrentMeasurementOptions.LiquidVolumeUnit; }

        public int CompareTo(object obj) {
            var volume = obj as LiquidVolume;
            if (volume != null)
                return Value.CompareTo(volume.Value);
            throw new ArgumentException("Object is not a Liquid Volume");
        }
        

        #region Overrides

        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.AppendFormat(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LiquidVolumeFormat, Value, Unit.ToLocalizedString());
            return builder.ToString();
        }

        #endregion


        #region Comparison Operators

        public static bool operator >=(LiquidVolume x, LiquidVolume y) {
            return x.CompareTo(y) >= 0;
        }
        public static bool operator <=(LiquidVolume x, LiquidVolume y) {
            return x.CompareTo(y) <= 0;
        }

        public static bool operator >(LiquidVolume x, LiquidVolume y) {
            return x.CompareTo(y) > 0;
        }

        public static bool operator <(LiquidVolume x, LiquidVolume y) {
            return x.CompareTo(y) < 0;
        }

        public static bool operator ==(LiquidVolume x, LiquidVolume y) {
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return true;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;
            return x.CompareTo(y) == 0;
        }

        public static bool operator !=(LiquidVolume x, LiquidVolume y) {
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                return false;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return true;
            return x.CompareTo(y) != 0;
        }

        protected bool Equals(LiquidVolume other) {
            return Unit == other.Unit && ValueField.Equals(other.ValueField);
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            var volume = obj as LiquidVolume;
            if (volume == null)
                return false;
            return Value.CompareTo(volume.Value) == 0;
        }

        public override int GetHashCode() {
            return Value.GetHashCode();
        }

        #endregion


        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiquidVolumeUnit Unit { 
            get {
                LiquidVolumeUnit result;
                Enum.TryParse(LiquidVolumeUnit_Unit, out result);
                return result;
            }
            set {
                LiquidVolumeUnit_Unit = value.ToString(); 
            }
        }
    }
}
