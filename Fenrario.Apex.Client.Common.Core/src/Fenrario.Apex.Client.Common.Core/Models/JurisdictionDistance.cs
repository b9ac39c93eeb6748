namespace Fenrario.Apex.Client.Common.Core.Models {
    
    /// <summary>
    /// A jurisdiction with associated total distance data
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="JurisdictionDistance", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Data" +
        "Contracts")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class JurisdictionDistance : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance DistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate FromCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Jurisdiction JurisdictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PointPath PathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate ToCoordinateField;
        
        /// <summary>
        /// The distance within the jurisdiction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance Distance {
            get {
                return this.DistanceField;
            }
            set {
                this.DistanceField = value;
            }
        }
        
        /// <summary>
        /// The coordinate that starts the travel path within the jurisdiction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate FromCoordinate {
            get {
                return this.FromCoordinateField;
            }
            set {
                this.FromCoordinateField = value;
            }
        }
        
        /// <summary>
        /// The jurisdiction related to the distance
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jurisdiction Jurisdiction {
            get {
                return this.JurisdictionField;
            }
            set {
                this.JurisdictionField = value;
            }
        }
        
        /// <summary>
        /// The path or collection of coordinates within the jurisdiction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PointPath Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        /// <summary>
        /// The coordinate that ends the travel path within the jurisdiction
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate ToCoordinate {
            get {
                return this.ToCoordinateField;
            }
            set {
                this.ToCoordinateField = value;
            }
        }
    }
}
