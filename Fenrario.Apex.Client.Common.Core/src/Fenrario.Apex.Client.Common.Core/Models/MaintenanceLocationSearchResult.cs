using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a maintenance location search result.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MaintenanceLocationSearchResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class MaintenanceLocationSearchResult : LocationSearchResult
    {
        /// <summary>
        /// Gets the location's information.
        /// </summary>
        /// <value>The location's information.</value>
        /// <returns>
        /// Additional information including address, phone number, contact name, and alternate contact name.
        /// </returns>
        public override string Information
        {
            get
            {
                string returnValue = string.Empty;
                // Entity may be null or another location type. In both cases the result is an
                // empty string.
                var maintenanceLocation = Entity as MaintenanceLocation;
                {
                    if (maintenanceLocation == null)
                    {
                        return returnValue;
                    }
                    // The address text has no newline appended here, so the phone line follows
                    // directly after whatever AddressFormat produces.
                    if (!string.IsNullOrEmpty(maintenanceLocation.Address.ToString()))
                    {
                        returnValue += string.Format(Resources.ProjectResources.AddressFormat, maintenanceLocation.Address);
                    }
                    if (!string.IsNullOrEmpty(maintenanceLocation.PhoneNumber))
                    {
                        returnValue += string.Format(Resources.ProjectResources.PhoneNumberFormat, maintenanceLocation.PhoneNumber) + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(maintenanceLocation.Contact.ToString()))
                    {
                        returnValue += string.Format(Resources.ProjectResources.ContactFormat, maintenanceLocation.Contact) + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(maintenanceLocation.AlternateContact.ToString()))
                    {
                        returnValue += string.Format(Resources.ProjectResources.AlternateContactFormat, maintenanceLocation.AlternateContact) + Environment.NewLine;
                    }
                    // Every later part ends with a newline, and only the last one is trimmed. For
                    // example, phone and contact give two lines with no trailing break.
                    if (returnValue.EndsWith(Environment.NewLine))
                    {
                        returnValue = returnValue.Substring(0, returnValue.Length - Environment.NewLine.Length);
                    }
                    return returnValue;
                }
            }
        }

        /// <summary>
      /// Populates the domain entity instance on this instance using the matching property members on this instance with the "host" identifier as a
      /// base name.
        /// </summary>
        protected override void PopulateDomainEntity()
        {
            // The entity is built only from this result's own values. Members not listed, such as
            // AccountEntityKey or EquipmentTypeRestriction, keep their defaults, and the
            // constructor applies the current region key.
            Entity = new MaintenanceLocation
            {
            Identifier = Identifier,
                Description = Description,
                EntityKey = EntityKey,
                Address = Address,
                AlternateContact = AlternateContact,
                Contact = Contact,
                PhoneNumber = PhoneNumber
            };
        }
    }
}
