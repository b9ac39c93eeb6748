using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FenrarioTelematicsFirmwareVersion", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FenrarioTelematicsFirmwareVersion : DataTransferObject
    {
        [OptionalField()]
        private string DeviceModelField;
        
        [OptionalField()]
        private string VersionNumberField;

        [DataMember()]
        public string DeviceModel {
            get {
                return this.DeviceModelField;
            }
            set {
                this.DeviceModelField = value;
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
    }
}
