/*
 * Flattens a maintenance stop's location into separate serializable fields and rebuilds a
 * MaintenanceLocation object from them on demand. Data crosses the wire as the
 * MaintenanceLocation* members. When nothing is cached and the stop type is MaintenanceStop, the
 * MaintenanceLocation getter assembles an object from those values and caches it. The setter
 * copies an assigned object back into those values and into the base Location. ToString and
 * MapDescription both describe the stop from the flattened identifier and description, and Alerts
 * is kept as enum text that is parsed back on each read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a maintenance stop.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MaintenanceStop", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class MaintenanceStop : Stop, IEntityTypeAttributesAware, IMappablePoint, IMappable
    {
        /// <summary>
        /// Cached object form of the location, filled either by the setter or lazily by the getter.
        /// Once filled, the getter returns it as is, so later writes to the flattened properties do
        /// not reach it.
        /// </summary>
        private MaintenanceLocation _maintenanceLocation;

        /// <summary>
        /// Every backing field here is optional, so a payload that omits one still deserializes and
        /// leaves it at its default: null for references and nullable types, 0 for
        /// MaintenanceLocationEntityKeyField and false for MaintenanceLocationIsDeletedField.
        /// </summary>
        [OptionalField]
        private long? MaintenanceLocationAccountEntityKeyField;

        [OptionalField]
        private Address MaintenanceLocationAddressField;

        [OptionalField]
        private PersonName MaintenanceLocationAlternateContactField;

        [OptionalField]
        private string MaintenanceLocationAlternatePhoneNumberField;

        [OptionalField]
        private PersonName MaintenanceLocationContactField;

        [OptionalField]
        private Dictionary<string, object> MaintenanceLocationCustomPropertiesField;

        [OptionalField]
        private string MaintenanceLocationDescriptionField;

        /// <summary>
        /// Not nullable, so a stop whose location was never set reports 0, and a lazily built
        /// location gets EntityKey 0.
        /// </summary>
        [OptionalField]
        private long MaintenanceLocationEntityKeyField;

        [OptionalField]
        private string MaintenanceLocationIdentifierField;

        [OptionalField]
        private bool MaintenanceLocationIsDeletedField;

        [OptionalField]
        private string MaintenanceLocationPhoneNumberField;

        [OptionalField]
        private ServiceAreaBase MaintenanceLocationServiceAreaOverrideField;

        [OptionalField]
        private string MaintenanceLocationStandardInstructionsField;

        [OptionalField]
        private TimeSpan? PlannedDurationField;

        /// <summary>
        /// Alert flags travel as text; the Alerts property converts to and from it.
        /// </summary>
        [OptionalField]
        private string StopAlertFlags_AlertsField;

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Stays empty when there is no location, so the caption is still formatted, just
            // without a location part.
            string locationDescriptor = string.Empty;
            // Reading the property can create and cache the location object as a side effect; it
            // is null only when nothing was assigned and Type is not MaintenanceStop.
            if (MaintenanceLocation != null)
            {
                // Uses the flattened identifier and description, not the cached object's own
                // values, with the resource format and separator supplying the layout. For
                // identifier "M1" and description "North Yard", both appear in the result in that
                // format.
                locationDescriptor = string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, MaintenanceLocationIdentifier, ProjectResources.StandardDescribableSeparatorString, MaintenanceLocationDescription);
            }

            return string.Format(ProjectResources.MaintenanceStopDescriptorCaption, locationDescriptor);
        }

        /// <summary>
        /// Gets or sets the maintenance location.
        /// </summary>
        /// <value>The maintenance location.</value>
        /// <returns>Maintenance location object representing maintenance location of this maintenance stop.</returns>
        public MaintenanceLocation MaintenanceLocation
        {
            get
            {
                // Builds the object only when nothing is cached and the stop is a maintenance
                // stop; for any other type, an unassigned location stays null.
                if (_maintenanceLocation == null && Type == ClientStopType.MaintenanceStop)
                {
                    // Copies nine of the flattened values. Custom properties, the deletion flag,
                    // the service area override and standard instructions stay only on the stop.
                    _maintenanceLocation = new MaintenanceLocation
                      {
                          EntityKey = MaintenanceLocationEntityKey,
                          Identifier = MaintenanceLocationIdentifier,
                          Description = MaintenanceLocationDescription,
                          Address = MaintenanceLocationAddress,
                          AccountEntityKey = MaintenanceLocationAccountEntityKey,
                          Contact = MaintenanceLocationContact,
                          AlternateContact = MaintenanceLocationAlternateContact,
                          AlternatePhoneNumber = MaintenanceLocationAlternatePhoneNumber,
                          PhoneNumber = MaintenanceLocationPhoneNumber
                      };
                }

                return _maintenanceLocation;
            }
            set
            {
                // Keeps the object and mirrors its values into the flattened data members, which
                // are what serialize, so the stop can be sent without the object itself.
                _maintenanceLocation = value;
                MaintenanceLocationEntityKey = _maintenanceLocation.EntityKey;
                MaintenanceLocationDescription = _maintenanceLocation.Description;
                MaintenanceLocationIdentifier = _maintenanceLocation.Identifier;
                MaintenanceLocationAddress = _maintenanceLocation.Address;
                MaintenanceLocationAccountEntityKey = _maintenanceLocation.AccountEntityKey;
                MaintenanceLocationContact = _maintenanceLocation.Contact;
                MaintenanceLocationAlternateContact = _maintenanceLocation.AlternateContact;
                MaintenanceLocationPhoneNumber = _maintenanceLocation.PhoneNumber;
                MaintenanceLocationAlternatePhoneNumber = _maintenanceLocation.AlternatePhoneNumber;
                // Also assigns the base stop's Location, so code working on the base type sees the
                // same location.
                Location = value;
                // Only one notification is raised, for MaintenanceLocation; the flattened
                // properties raise none of their own.
                RaisePropertyChanged("MaintenanceLocation");
            }
        }

        /// <summary>
        /// Gets the map description for this stop.
        /// </summary>
        /// <value>The map description.</value>
        /// <returns>
        /// A description of this maintenance stop for use as an annotation on the map.
        /// </returns>
        public override string MapDescription
        {
            get
            {
                // The map annotation is the same text as ToString, so the two always change
                // together.
                return ToString();
            }
        }

        [DataMember]
        public long? MaintenanceLocationAccountEntityKey
        {
            get { return MaintenanceLocationAccountEntityKeyField; }
            set { MaintenanceLocationAccountEntityKeyField = value; }
        }

        [DataMember]
        public Address MaintenanceLocationAddress
        {
            get { return MaintenanceLocationAddressField; }
            set { MaintenanceLocationAddressField = value; }
        }

        [DataMember]
        public PersonName MaintenanceLocationAlternateContact
        {
            get { return MaintenanceLocationAlternateContactField; }
            set { MaintenanceLocationAlternateContactField = value; }
        }

        [DataMember]
        public string MaintenanceLocationAlternatePhoneNumber
        {
            get { return MaintenanceLocationAlternatePhoneNumberField; }
            set { MaintenanceLocationAlternatePhoneNumberField = value; }
        }

        [DataMember]
        public PersonName MaintenanceLocationContact
        {
            get { return MaintenanceLocationContactField; }
            set { MaintenanceLocationContactField = value; }
        }

        [DataMember]
        public Dictionary<string, object> MaintenanceLocationCustomProperties
        {
            get { return MaintenanceLocationCustomPropertiesField; }
            set { MaintenanceLocationCustomPropertiesField = value; }
        }

        [DataMember]
        public string MaintenanceLocationDescription
        {
            get { return MaintenanceLocationDescriptionField; }
            set { MaintenanceLocationDescriptionField = value; }
        }

        [DataMember]
        public long MaintenanceLocationEntityKey
        {
            get { return MaintenanceLocationEntityKeyField; }
            set { MaintenanceLocationEntityKeyField = value; }
        }

        [DataMember]
        public string MaintenanceLocationIdentifier
        {
            get { return MaintenanceLocationIdentifierField; }
            set { MaintenanceLocationIdentifierField = value; }
        }

        [DataMember]
        public bool MaintenanceLocationIsDeleted
        {
            get { return MaintenanceLocationIsDeletedField; }
            set { MaintenanceLocationIsDeletedField = value; }
        }

        [DataMember]
        public string MaintenanceLocationPhoneNumber
        {
            get { return MaintenanceLocationPhoneNumberField; }
            set { MaintenanceLocationPhoneNumberField = value; }
        }

        [DataMember]
        public ServiceAreaBase MaintenanceLocationServiceAreaOverride
        {
            get { return MaintenanceLocationServiceAreaOverrideField; }
            set { MaintenanceLocationServiceAreaOverrideField = value; }
        }

        [DataMember]
        public string MaintenanceLocationStandardInstructions
        {
            get { return MaintenanceLocationStandardInstructionsField; }
            set { MaintenanceLocationStandardInstructionsField = value; }
        }

        [DataMember]
        public TimeSpan? PlannedDuration
        {
            get { return PlannedDurationField; }
            set { PlannedDurationField = value; }
        }

        [DataMember]
        public string StopAlertFlags_Alerts
        {
            get { return StopAlertFlags_AlertsField; }
            set { StopAlertFlags_AlertsField = value; }
        }

        /// <summary>
        /// Gets or sets the alerts of this stop, stored as text in <see cref="StopAlertFlags_Alerts"/>.
        /// </summary>
        [DataMember]
        public StopAlertFlags Alerts
        {
            get
            {
                StopAlertFlags alerts;
                // Parses the text written by the setter. If that text is null or is not a valid
                // name or number, TryParse fails and alerts keeps the enum's zero value, so a stop
                // with no stored alerts reads as that value.
                Enum.TryParse(StopAlertFlags_Alerts, out alerts);
                return alerts;
            }
            set
            {
                // Stores the enum's ToString text, which is the member name or names, or digits
                // for a value with no name; the getter's TryParse reads back any of these.
                StopAlertFlags_Alerts = value.ToString();
            }
        }

        /// <summary>
        /// For serialization
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.MaintenanceStopTitlePlural,
            TitleSingular = ProjectResources.MaintenanceStopTitleSingular,
            IconImageSmall = ProjectResources.MaintenanceStopIconImage,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
        };
    }
}
