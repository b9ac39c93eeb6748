namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A class that defines the actions of a network edit
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkEditRecord", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataC" +
        "ontracts")]
    public class NetworkEditRecord : NetworkDataStoreEntity
    {
        /// <summary>
        /// The editor ID
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string EditorIDField;

        /// <summary>
        /// The is byproduct edit
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private bool IsByproductEditField;

        /// <summary>
        /// The network edit action_ edit action
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkEditAction_EditActionField;

        /// <summary>
        /// The network spatial item type_ item type
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkSpatialItemType_ItemTypeField;

        /// <summary>
        /// The new spatial item
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private INetworkSpatial NewSpatialItemField;

        /// <summary>
        /// The old spatial item
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private INetworkSpatial OldSpatialItemField;

        /// <summary>
        /// The time of change
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime TimeOfChangeField;

        /// <summary>
        /// The editor ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditorID
        {
            get
            {
                return this.EditorIDField;
            }
            set
            {
                this.EditorIDField = value;
            }
        }

        /// <summary>
        /// The is byproduct edit
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsByproductEdit
        {
            get
            {
                return this.IsByproductEditField;
            }
            set
            {
                this.IsByproductEditField = value;
            }
        }

        /// <summary>
        /// The network edit action_ edit action
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkEditAction_EditAction
        {
            get
            {
                return this.NetworkEditAction_EditActionField;
            }
            set
            {
                this.NetworkEditAction_EditActionField = value;
            }
        }

        /// <summary>
        /// The network spatial item type_ item type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkSpatialItemType_ItemType
        {
            get
            {
                return this.NetworkSpatialItemType_ItemTypeField;
            }
            set
            {
                this.NetworkSpatialItemType_ItemTypeField = value;
            }
        }

        /// <summary>
        /// The new spatial item
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INetworkSpatial NewSpatialItem
        {
            get
            {
                return this.NewSpatialItemField;
            }
            set
            {
                this.NewSpatialItemField = value;
            }
        }

        /// <summary>
        /// The old spatial item
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INetworkSpatial OldSpatialItem
        {
            get
            {
                return this.OldSpatialItemField;
            }
            set
            {
                this.OldSpatialItemField = value;
            }
        }

        /// <summary>
        /// The time of change
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeOfChange
        {
            get
            {
                return this.TimeOfChangeField;
            }
            set
            {
                this.TimeOfChangeField = value;
            }
        }

        /// <summary>
        /// Gets or sets the edit action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkEditAction EditAction
        {
            get
            {
                NetworkEditAction retVal;
                global::System.Enum.TryParse<NetworkEditAction>(this.NetworkEditAction_EditAction, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkEditAction_EditAction = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the type of the item.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkSpatialItemType ItemType
        {
            get
            {
                NetworkSpatialItemType retVal;
                global::System.Enum.TryParse<NetworkSpatialItemType>(this.NetworkSpatialItemType_ItemType, out retVal);
                return retVal;
            }
            set
            {
                this.NetworkSpatialItemType_ItemType = value.ToString();
            }
        }
    }
}
