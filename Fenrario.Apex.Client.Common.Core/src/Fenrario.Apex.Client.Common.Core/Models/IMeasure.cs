#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FunctionMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserDefinedMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AtomicMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompositeMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DayCountMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MultiMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PredefinedCompositeMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScoreMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecondaryDimensionCountMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ValueMeasure))]
    public class IMeasure : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAbsoluteMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSortingMeasureField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAbsoluteMeasure
        {
            get
            {
                return this.IsAbsoluteMeasureField;
            }
            set
            {
                this.IsAbsoluteMeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSortingMeasure
        {
            get
            {
                return this.IsSortingMeasureField;
            }
            set
            {
                this.IsSortingMeasureField = value;
            }
        }
    }
}
#pragma warning restore 1591
