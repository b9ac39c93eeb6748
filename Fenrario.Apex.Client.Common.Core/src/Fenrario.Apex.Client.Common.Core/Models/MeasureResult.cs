#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public class MeasureResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureResultDataPoint[] DataPointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DataWithoutFeatureExcludedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasMoreDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfMeasureUnitType_UnitTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] OperationsUnitAncestorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureResultDataPoint[] DataPoints {
            get {
                return this.DataPointsField;
            }
            set {
                this.DataPointsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DataWithoutFeatureExcluded {
            get {
                return this.DataWithoutFeatureExcludedField;
            }
            set {
                this.DataWithoutFeatureExcludedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasMoreData {
            get {
                return this.HasMoreDataField;
            }
            set {
                this.HasMoreDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfMeasureUnitType_UnitTypes {
            get {
                return this.ListOfMeasureUnitType_UnitTypesField;
            }
            set {
                this.ListOfMeasureUnitType_UnitTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] OperationsUnitAncestors {
            get {
                return this.OperationsUnitAncestorsField;
            }
            set {
                this.OperationsUnitAncestorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitType[] UnitTypes {
            get {
                if ((this.ListOfMeasureUnitType_UnitTypes == null)) {
                    return null;
                }
                return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(this.ListOfMeasureUnitType_UnitTypes, a => {
                            MeasureUnitType temp;
                            System.Enum.TryParse(a, out temp);
                            return temp;
                        }));
            }
            set {
                if ((value == null)) {
                    this.ListOfMeasureUnitType_UnitTypes = null;
                }
                else {
                    this.ListOfMeasureUnitType_UnitTypes = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(value, a => a.ToString()));
                }
            }
        }
    }
}

#pragma warning restore 1591
