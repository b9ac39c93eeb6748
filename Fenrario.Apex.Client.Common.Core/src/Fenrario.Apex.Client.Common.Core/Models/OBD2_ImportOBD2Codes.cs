namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// The parameters used to import OBD2 diagnostic trouble codes
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportOBD2DiagnosticTroubleCodesParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administratio" +
        "n.ImportOBD2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ImportOBD2DiagnosticTroubleCodesParameters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FileField;

        /// <summary>
        /// The file sent
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] File {
            get {
                return this.FileField;
            }
            set {
                this.FileField = value;
            }
        }
    }
}
