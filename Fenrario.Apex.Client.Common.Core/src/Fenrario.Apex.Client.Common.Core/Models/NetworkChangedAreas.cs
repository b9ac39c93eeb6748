namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A class containing an array of viewports for areas where the network has changed and a Datetime of the last time a change was made to any network area
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkChangedAreas", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Da" +
        "taContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class NetworkChangedAreas : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Viewport[] ChangedAreasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastChangedAreaEditTimeField;
        
        /// <summary>
        /// Array containing viewports for areas that have been changed
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Viewport[] ChangedAreas {
            get {
                return this.ChangedAreasField;
            }
            set {
                this.ChangedAreasField = value;
            }
        }
        
        /// <summary>
        /// Datetime containing the last time a network area was changed
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastChangedAreaEditTime {
            get {
                return this.LastChangedAreaEditTimeField;
            }
            set {
                this.LastChangedAreaEditTimeField = value;
            }
        }
    }
}
