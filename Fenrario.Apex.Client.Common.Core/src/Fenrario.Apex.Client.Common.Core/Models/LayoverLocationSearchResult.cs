/*
 * Builds the display text and domain entity for a layover location result. PopulateDomainEntity
 * copies the address, contacts and phone into a new LayoverLocation. Information casts Entity back
 * to that type and writes the address, phone, contact and alternate contact in that order. When
 * Entity is not a LayoverLocation, it returns an empty string.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class LayoverLocationSearchResult
    {
        #region Properties (1)

        /// <summary>
        /// Gets the Information
        /// </summary>
        public override string Information
        {
            get
            {
                string displayString = string.Empty;

                var entity = Entity as LayoverLocation;

                if (entity == null)
                {
                    return (displayString);
                }

                // A part is skipped when its value or its ToString text is empty. The address gets
                // no line break of its own, so its format resource decides how it joins the next
                // part.
                if (!string.IsNullOrEmpty(entity.Address.ToString()))
                {
                    displayString += string.Format(ProjectResources.AddressFormat, entity.Address);
                }

                if (!string.IsNullOrEmpty(entity.PhoneNumber))
                {
                    // Phone, contact and alternate contact are each formatted and then followed by
                    // a newline, so whenever any of them is added, the text ends in a newline.
                    displayString += string.Format(ProjectResources.PhoneNumberFormat, entity.PhoneNumber) +
                        System.Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(entity.Contact.ToString()))
                {
                    displayString += string.Format(ProjectResources.ContactFormat, entity.Contact) +
                        System.Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(entity.AlternateContact.ToString()))
                {
                    displayString += string.Format(ProjectResources.AlternateContactFormat, entity.AlternateContact) +
                        System.Environment.NewLine;
                }

                // Strip off the last unit
                if (displayString.EndsWith(System.Environment.NewLine))
                {
                    // This removes that final newline. For "P" followed by NewLine, the length
                    // drops by NewLine.Length, which leaves "P".
                    displayString = displayString.Substring(0, displayString.Length -
                                                                          System.Environment.NewLine.Length);
                }

                return (displayString);
            }
        }


        #endregion Properties

        #region Methods (1)

        protected override void PopulateDomainEntity()
        {
            Entity = new LayoverLocation()
            {
                Identifier = Identifier,
                Description = Description,
                EntityKey = EntityKey,
                Address = Address,
                AlternateContact = AlternateContact,
                Contact = Contact,
                PhoneNumber = PhoneNumber,
            };
        }
    }
}
#endregion Methods
