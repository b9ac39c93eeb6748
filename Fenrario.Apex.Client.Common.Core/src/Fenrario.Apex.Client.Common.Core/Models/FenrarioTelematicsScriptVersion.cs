using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FenrarioTelematicsScriptVersion", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class FenrarioTelematicsScriptVersion : DataTransferObject
    {
        
        [OptionalField()]
        private int ConfigVersionField;
        
        [OptionalField()]
        private string DeviceModelField;
        
        [OptionalField()]
        private string NameField;
        
        [OptionalField()]
        private int ScriptVersionField;
        
        [OptionalField()]
        private string VehicleInterface_VehicleInterfaceField;

        [DataMember()]
        public int ConfigVersion {
            get {
                return this.ConfigVersionField;
            }
            set {
                this.ConfigVersionField = value;
            }
        }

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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [DataMember()]
        public int ScriptVersion {
            get {
                return this.ScriptVersionField;
            }
            set {
                this.ScriptVersionField = value;
            }
        }

        [DataMember()]
        public string VehicleInterface_VehicleInterface {
            get {
                return this.VehicleInterface_VehicleInterfaceField;
            }
            set {
                this.VehicleInterface_VehicleInterfaceField = value;
            }
        }

        [DataMember()]
        public VehicleInterface VehicleInterface {
            get {
                VehicleInterface result;
                Enum.TryParse(VehicleInterface_VehicleInterface, out result);
                return result;
            }
            set {
                VehicleInterface_VehicleInterface = value.ToString();
            }
        }
    }
}
