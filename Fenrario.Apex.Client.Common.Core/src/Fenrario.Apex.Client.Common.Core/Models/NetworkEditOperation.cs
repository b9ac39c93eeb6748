namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A class that defines editing operations on the network
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkEditOperation", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataC" +
        "ontracts")]
    public class NetworkEditOperation : NetworkDataStoreEntity
    {
        /// <summary>
        /// The comment
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string CommentField;

        /// <summary>
        /// The edit records
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private NetworkEditRecord[] EditRecordsField;

        /// <summary>
        /// The identifier
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private int IdentifierField;

        /// <summary>
        /// The is community provided
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool IsCommunityProvidedField;

        /// <summary>
        /// The network arc property flags_ changed properties
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkArcPropertyFlags_ChangedPropertiesField;

        /// <summary>
        /// The network edit operation status_ status
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkEditOperationStatus_StatusField;

        /// <summary>
        /// The comment
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return this.CommentField;
            }
            set
            {
                this.CommentField = value;
            }
        }

        /// <summary>
        /// The edit records
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkEditRecord[] EditRecords
        {
            get
            {
                return this.EditRecordsField;
            }
            set
            {
                this.EditRecordsField = value;
            }
        }

        /// <summary>
        /// The identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }

        /// <summary>
        /// The is community provided
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCommunityProvided
        {
            get
            {
                return this.IsCommunityProvidedField;
            }
            set
            {
                this.IsCommunityProvidedField = value;
            }
        }

        /// <summary>
        /// The network arc property flags_ changed properties
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkArcPropertyFlags_ChangedProperties
        {
            get
            {
                return this.NetworkArcPropertyFlags_ChangedPropertiesField;
            }
            set
            {
                this.NetworkArcPropertyFlags_ChangedPropertiesField = value;
            }
        }

        /// <summary>
        /// The network edit operation status_ status
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkEditOperationStatus_Status
        {
            get
            {
                return this.NetworkEditOperationStatus_StatusField;
            }
            set
            {
                this.NetworkEditOperationStatus_StatusField = value;
            }
        }

        /// <summary>
        /// Gets or sets the changed properties.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArcPropertyFlags ChangedProperties
        {
            get
            {
                NetworkArcPropertyFlags retVal;
                global::System.Enum.TryParse<NetworkArcPropertyFlags>(this.NetworkArcPropertyFlags_ChangedProperties, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkArcPropertyFlags_ChangedProperties = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkEditOperationStatus Status
        {
            get
            {
                NetworkEditOperationStatus retVal;
                global::System.Enum.TryParse<NetworkEditOperationStatus>(this.NetworkEditOperationStatus_Status, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkEditOperationStatus_Status = value.ToString();
            }
        }
    }
}
