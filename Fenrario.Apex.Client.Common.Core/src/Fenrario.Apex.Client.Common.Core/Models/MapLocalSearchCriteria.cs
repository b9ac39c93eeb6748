namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A DataContract for local search targetted at Bing Maps.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MapLocalSearchCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Da" +
        "taContracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MapLocalSearchCriteria : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalityToSearchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlaceToSearchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate PointToBeginSearchField;
        
        /// <summary>
        /// Locality to search for
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalityToSearch {
            get {
                return this.LocalityToSearchField;
            }
            set {
                this.LocalityToSearchField = value;
            }
        }
        
        /// <summary>
        /// Place to search for
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlaceToSearch {
            get {
                return this.PlaceToSearchField;
            }
            set {
                this.PlaceToSearchField = value;
            }
        }
        
        /// <summary>
        /// Point where the search begins
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate PointToBeginSearch {
            get {
                return this.PointToBeginSearchField;
            }
            set {
                this.PointToBeginSearchField = value;
            }
        }
    }
}
