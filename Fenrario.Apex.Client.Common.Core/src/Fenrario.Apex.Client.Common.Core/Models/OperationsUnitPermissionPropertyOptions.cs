namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationsUnitPermissionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    public class OperationsUnitPermissionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OperationsUnitEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OperationsUnitEntityKey {
            get {
                return this.OperationsUnitEntityKeyField;
            }
            set {
                this.OperationsUnitEntityKeyField = value;
            }
        }
    }
}
