using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Links an owner's shared entity to a user or to a sharing group. Nothing in this type
    /// requires exactly one of UserEntityKey and SharingUserGroupEntityKey to be set. Each enum
    /// property also has a string member that is what binary serialization carries.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ShareableEntityAccess", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ShareableEntityAccess : AggregateRootEntity
    {
        /// <summary>The EntityType of the ShareableEntity, expressed identically to AggregateRootType.</summary>
        [DataMember]
        [field: OptionalField]
        public string EntityType_ShareableEntityType { get; set; }

        /// <summary>The EntityKey for the Entity that is sharing its ShareableEntity.</summary>
        [DataMember]
        [field: OptionalField]
        public long OwnerEntityKey { get; set; }

        /// <summary>
        /// String form of Permission. Keep it equal to a member name, because the getter parses it
        /// back.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string ShareableEntityAccessPermission_Permission { get; set; }

        /// <summary>The EntityKey of the Entity that is shared by the owner.</summary>
        [DataMember]
        [field: OptionalField]
        public long ShareableEntityKey { get; set; }

        /// <summary>EntityKey of the SharingUserGroup if this access is being granted to a Group (UserGroup, Department, etc).</summary>
        [DataMember]
        [field: OptionalField]
        public long? SharingUserGroupEntityKey { get; set; }

        [DataMember]
        [field: OptionalField]
        public long? UserEntityKey { get; set; }

        /// <summary>The EntityType of the ShareableEntity, expressed identically to AggregateRootType.</summary>
        [DataMember]
        public EntityType ShareableEntityType
        {
            get
            {
                EntityType result;
                // The stored name must match an EntityType member exactly, case included.
                // Otherwise the getter returns EntityType's zero member.
                Enum.TryParse(this.EntityType_ShareableEntityType, out result);
                return result;
            }
            set { this.EntityType_ShareableEntityType = value.ToString(); }
        }

        [DataMember]
        public ShareableEntityAccessPermission Permission
        {
            get
            {
                ShareableEntityAccessPermission result;
                // A null or unknown permission name reads as the zero member of
                // ShareableEntityAccessPermission.
                Enum.TryParse(this.ShareableEntityAccessPermission_Permission, out result);
                return result;
            }
            set { this.ShareableEntityAccessPermission_Permission = value.ToString(); }
        }
    }
}
