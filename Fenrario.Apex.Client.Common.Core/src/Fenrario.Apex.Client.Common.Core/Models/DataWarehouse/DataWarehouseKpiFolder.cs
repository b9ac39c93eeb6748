/*
 * Describes a folder that groups KPIs: owner, sharing flags, name, settings bytes and an access
 * permission, in the same contract namespace as the KPI types. It follows the KPI pattern of
 * OptionalField-backed properties, with the permission stored as a string and Permission
 * converting it to and from ShareableEntityAccessPermission.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The contract name and namespace must match the other endpoint, independent of the class
    /// name.
    /// </summary>
    [DataContract(Name = "DataWarehouseKpiFolder", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [Serializable]
    public class DataWarehouseKpiFolder : AggregateRootEntity
    {
        [OptionalField]
        private bool IsOwnerField;

        [OptionalField]
        private bool IsSharedField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private long OwnerEntityKeyField;

        [OptionalField]
        private PersonName OwnerNameField;

        /// <summary>
        /// The setter keeps the array reference passed in; no copy is made.
        /// </summary>
        [OptionalField]
        private byte[] SettingsField;

        [OptionalField]
        private string ShareableEntityAccessPermission_PermissionField;

        [DataMember]
        public bool IsOwner
        {
            get { return this.IsOwnerField; }
            set { this.IsOwnerField = value; }
        }

        [DataMember]
        public bool IsShared
        {
            get { return this.IsSharedField; }
            set { this.IsSharedField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [DataMember]
        public long OwnerEntityKey
        {
            get { return this.OwnerEntityKeyField; }
            set { this.OwnerEntityKeyField = value; }
        }

        [DataMember]
        public PersonName OwnerName
        {
            get { return this.OwnerNameField; }
            set { this.OwnerNameField = value; }
        }

        [DataMember]
        public byte[] Settings
        {
            get { return this.SettingsField; }
            set { this.SettingsField = value; }
        }

        [DataMember]
        public string ShareableEntityAccessPermission_Permission
        {
            get { return this.ShareableEntityAccessPermission_PermissionField; }
            set { this.ShareableEntityAccessPermission_PermissionField = value; }
        }

        /// <summary>
        /// Parses the stored string with Enum.TryParse. A null or unrecognized value reads as the
        /// zero member, and a numeric string like "5" yields that raw value. Setting stores the
        /// member name.
        /// </summary>
        [DataMember]
        public ShareableEntityAccessPermission Permission
        {
            get { ShareableEntityAccessPermission value; Enum.TryParse(this.ShareableEntityAccessPermission_Permission, out value); return value; }
            set { this.ShareableEntityAccessPermission_Permission = value.ToString(); }
        }

    }
}
