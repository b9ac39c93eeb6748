/*
 * Describes a partner record for data-contract serialization, holding contact details plus two
 * enum values that are stored as their names in string members. The Type and AssignedPermissions
 * properties read those strings with Enum.TryParse and write them with ToString, so the string and
 * the enum are two views of one value, and both are sent as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "Partner", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Partner : AggregateRootEntity
    {
        #region Public Enumerations

        /// <summary>
        /// Each flag value is a power of two so the values can be combined; All is 7, the OR of the
        /// three grants.
        /// </summary>
        [DataContract(Name = "Partner.Permissions", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [Flags]
        public enum Permissions
        {
            [EnumMember]
            None = 0,

            [EnumMember]
            ManageCustomers = 1,

            [EnumMember]
            ManageAdminUsers = 2,

            [EnumMember]
            AttachCustomerDatabase = 4,

            [EnumMember]
            All = ManageCustomers | ManageAdminUsers | AttachCustomerDatabase
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Gets or sets the contact name.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public PersonName ContactName { get; set; }

        /// <summary>
        /// Gets or sets the contact number.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string ContactNumber { get; set; }

        /// <summary>
        /// Gets or sets the partner description.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the partner identifier.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the partner type name.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string PartnerType_Type { get; set; }

        /// <summary>
        /// Gets or sets the user assigned permissions.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string Permissions_AssignedPermissions { get; set; }

        #endregion

        #region Public Properties

        [DataMember]
        public PartnerType Type
        {
            get
            {
                PartnerType partnerType;
                // If the stored text is null, empty or not a PartnerType name, TryParse fails and
                // leaves the zero value of PartnerType, which is what the getter returns.
                Enum.TryParse(this.PartnerType_Type, out partnerType);
                return partnerType;
            }
            set { this.PartnerType_Type = value.ToString(); }
        }

        [DataMember]
        public Permissions AssignedPermissions
        {
            get
            {
                Permissions permissions;
                // Combined flags round-trip through text: setting ManageCustomers |
                // AttachCustomerDatabase (5) stores "ManageCustomers, AttachCustomerDatabase", and
                // TryParse reads the comma-separated names back as 5; unreadable text yields None.
                Enum.TryParse(this.Permissions_AssignedPermissions, out permissions);
                return permissions;
            }
            set { this.Permissions_AssignedPermissions = value.ToString(); }
        }

        #endregion
    }
}
