namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseMetadata : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureMetadata[] MeasuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SecondaryDimensionMetadata[] SecondaryDimensionsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureMetadata[] Measures {
            get {
                return this.MeasuresField;
            }
            set {
                this.MeasuresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecondaryDimensionMetadata[] SecondaryDimensions {
            get {
                return this.SecondaryDimensionsField;
            }
            set {
                this.SecondaryDimensionsField = value;
            }
        }
    }
}
