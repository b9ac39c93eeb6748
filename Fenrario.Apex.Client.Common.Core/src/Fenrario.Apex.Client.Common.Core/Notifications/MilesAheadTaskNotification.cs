namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MilesAheadTaskNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MilesAheadTaskNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private long StopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TaskDataField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskData {
            get {
                return this.TaskDataField;
            }
            set {
                this.TaskDataField = value;
            }
        }
    }
}
