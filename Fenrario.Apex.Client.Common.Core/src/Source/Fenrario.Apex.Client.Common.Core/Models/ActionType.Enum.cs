using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// What a save asks the server to do with an entity (DomainEntity.Action), and the kinds of operation the client reports on.
    /// </summary>
    [DataContract(Name = "ActionType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum ActionType
    {
        /// <summary>
        /// Only [EnumMember] values go on the wire; an alias is sent under the marked name sharing
        /// its value.
        /// </summary>
        [EnumMember]
        None = 0,

        [EnumMember]
        Add = 1,

        [EnumMember]
        Update = 2,

        [EnumMember]
        Delete = 3,

        // Other names the client code gives the same actions.
        NoAction = None,
        /// <summary>
        /// ToString on a shared value may return any of its names, so compare values, not names.
        /// </summary>
        Undefined = None,
        Unknown = None,
        Existing = None,
        Added = Add,
        Create = Add,
        CREATE = Add,
        Insert = Add,
        Change = Update,
        Edit = Update,
        Modify = Update,
        Deleted = Delete,
        Remove = Delete,
        Removed = Delete,

        // Operations the client reports the outcome of; the server is never sent these.
        Save = 4,
        /// <summary>
        /// Save and these lack [EnumMember], so the data contract serializer rejects them.
        /// </summary>
        UpdateManually = 5,
        UpdateTerritories = 6,
        CreateAndUpdateTerritories = 7,
        REPORT = 8,
    }
}
