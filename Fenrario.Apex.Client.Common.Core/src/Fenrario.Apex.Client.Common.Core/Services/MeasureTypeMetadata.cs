namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureTypeMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AtomicMeasureTypeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompositeMeasureTypeMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomMeasureTypeMetadata))]
    [System.SerializableAttribute()]
    public partial class MeasureTypeMetadata : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AtomicMeasureTypeMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class AtomicMeasureTypeMetadata : MeasureTypeMetadata {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseAtomicMeasureType MeasureTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseAtomicMeasureType MeasureType {
            get {
                return this.MeasureTypeField;
            }
            set {
                this.MeasureTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompositeMeasureTypeMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class CompositeMeasureTypeMetadata : MeasureTypeMetadata {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CompositeMeasure CompositeMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseCompositeMeasureType MeasureTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CompositeMeasure CompositeMeasure {
            get {
                return this.CompositeMeasureField;
            }
            set {
                this.CompositeMeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseCompositeMeasureType MeasureType {
            get {
                return this.MeasureTypeField;
            }
            set {
                this.MeasureTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomMeasureTypeMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class CustomMeasureTypeMetadata : MeasureTypeMetadata {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MeasurePkeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasureName {
            get {
                return this.MeasureNameField;
            }
            set {
                this.MeasureNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MeasurePkey {
            get {
                return this.MeasurePkeyField;
            }
            set {
                this.MeasurePkeyField = value;
            }
        }
    }
}
