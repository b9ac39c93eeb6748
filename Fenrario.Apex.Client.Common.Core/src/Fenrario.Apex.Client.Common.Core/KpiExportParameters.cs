namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiExportParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Serv" +
        "er.Services.Query.DataWarehouse")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KpiExportParameters : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseFileType_FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DownloadCenterUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiBase KpiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KpiQuery KpiQueryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureUnitOptions MeasureUnitOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseFileType_FileType {
            get {
                return this.DataWarehouseFileType_FileTypeField;
            }
            set {
                this.DataWarehouseFileType_FileTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DownloadCenterUrl {
            get {
                return this.DownloadCenterUrlField;
            }
            set {
                this.DownloadCenterUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiBase Kpi {
            get {
                return this.KpiField;
            }
            set {
                this.KpiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KpiQuery KpiQuery {
            get {
                return this.KpiQueryField;
            }
            set {
                this.KpiQueryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitOptions MeasureUnitOptions {
            get {
                return this.MeasureUnitOptionsField;
            }
            set {
                this.MeasureUnitOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseFileType FileType {
            get {
                DataWarehouseFileType value;
                Enum.TryParse(this.DataWarehouseFileType_FileType, out value);
                return value;
            }
            set {
                this.DataWarehouseFileType_FileType = value.ToString();
            }
        }
    }

}
