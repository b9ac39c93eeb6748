namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecondaryDimensionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class SecondaryDimensionMetadata : DimensionMetadata {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionMetadata[] AttributesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseSecondaryDimensionType TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionMetadata[] Attributes {
            get {
                return this.AttributesField;
            }
            set {
                this.AttributesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseSecondaryDimensionType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DimensionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanDimensionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EnumDimensionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumericDimensionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StringDimensionMetadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecondaryDimensionMetadata))]
    [System.SerializableAttribute()]
    public partial class DimensionMetadata : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
}
