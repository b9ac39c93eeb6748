/*
 * Describes a named group of users for data-contract serialization, with an owner key, a deletion
 * flag and the member users' keys. Its access type and group type are kept as enum names in string
 * members, and the AccessType and GroupType properties convert them with Enum.TryParse and
 * ToString, so both forms are serialized.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;



namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "SharingUserGroup", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class SharingUserGroup : AggregateRootEntity
    {
        [DataMember]
        [field: OptionalField]
        public bool IsDeleted { get; set; }

        [DataMember]
        [field: OptionalField]
        public string Name { get; set; }

        [DataMember]
        [field: OptionalField]
        public long OwnerEntityKey { get; set; }

        [DataMember]
        [field: OptionalField]
        public string SharingUserGroupAccessType_AccessType { get; set; }

        [DataMember]
        [field: OptionalField]
        public string SharingUserGroupType_GroupType { get; set; }

        /// <summary>Entity keys of all Users that belong to this SharingUserGroup.  User must have the SharingUserGroup in its list.</summary>
        [DataMember]
        [field: OptionalField]
        public long[] UserEntityKeys { get; set; }

        [DataMember]
        public SharingUserGroupAccessType AccessType
        {
            get
            {
                SharingUserGroupAccessType result;
                // Because the enum members have no explicit values, Personal is 0, so a null or
                // unrecognized string reads back as Personal.
                Enum.TryParse(this.SharingUserGroupAccessType_AccessType, out result);
                return result;
            }
            // Setting Public stores the text "Public", and the getter parses that name back to the
            // same value.
            set { this.SharingUserGroupAccessType_AccessType = value.ToString(); }
        }

        [DataMember]
        public SharingUserGroupType GroupType
        {
            get
            {
                SharingUserGroupType result;
                // Regular is 0, so a missing or unparsable group type reads as Regular rather than
                // Everyone.
                Enum.TryParse(this.SharingUserGroupType_GroupType, out result);
                return result;
            }
            set { this.SharingUserGroupType_GroupType = value.ToString(); }
        }

        [DataContract(Name = "SharingUserGroup.SharingUserGroupType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum SharingUserGroupType
        {
            [EnumMember]
            Regular,
            [EnumMember]
            Everyone
        }

        [DataContract(Name = "SharingUserGroup.SharingUserGroupAccessType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum SharingUserGroupAccessType
        {
            [EnumMember]
            Personal,
            [EnumMember]
            Public
        }
    }
}
