namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiExportParametersPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query." +
        "DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class KpiExportParametersPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseFileType_FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DownloadCenterUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KpiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KpiQueryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasureUnitOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseFileType_FileType {
            get {
                return this.DataWarehouseFileType_FileTypeField;
            }
            set {
                this.DataWarehouseFileType_FileTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DownloadCenterUrl {
            get {
                return this.DownloadCenterUrlField;
            }
            set {
                this.DownloadCenterUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Kpi {
            get {
                return this.KpiField;
            }
            set {
                this.KpiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KpiQuery {
            get {
                return this.KpiQueryField;
            }
            set {
                this.KpiQueryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MeasureUnitOptions {
            get {
                return this.MeasureUnitOptionsField;
            }
            set {
                this.MeasureUnitOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileType {
            get {
                return this.DataWarehouseFileType_FileType;
            }
            set {
                this.DataWarehouseFileType_FileType = value;
            }
        }
    }
}
