using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FenrarioTelematicsVbusFileVersion", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FenrarioTelematicsVbusFileVersion : DataTransferObject
    {
        [OptionalField()]
        private string[] DeviceModelsField;
        
        [OptionalField()]
        private string VbusFileType_VbusFileTypeField;
        
        [OptionalField()]
        private string VersionNumberField;

        [DataMember()]
        public string[] DeviceModels {
            get {
                return this.DeviceModelsField;
            }
            set {
                this.DeviceModelsField = value;
            }
        }

        [DataMember()]
        public string VbusFileType_VbusFileType {
            get {
                return this.VbusFileType_VbusFileTypeField;
            }
            set {
                this.VbusFileType_VbusFileTypeField = value;
            }
        }

        [DataMember()]
        public string VersionNumber {
            get {
                return this.VersionNumberField;
            }
            set {
                this.VersionNumberField = value;
            }
        }

        [DataMember()]
        public VbusFileType VbusFileType {
            get {
                VbusFileType result;
                Enum.TryParse(VbusFileType_VbusFileType, out result);
                return result;
            }
            set {
                VbusFileType_VbusFileType = value.ToString();
            }
        }
    }
}
