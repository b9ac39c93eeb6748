using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "LayoverStopTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [SerializableAttribute()]
    public class LayoverStopTemplate : StopTemplate, Interfaces.IEntityTypeAttributesAware, Interfaces.IMappablePoint, Interfaces.IMappable
    {
        [OptionalField()]
        private LayoverDeparture DepartureField;

        [OptionalField()]
        private string GeocodeAccuracy_LayoverLocationGeocodeAccuracyField;

        [OptionalField()]
        private Nullable<System.Int64> LayoverLocationAccountEntityKeyField;

        [OptionalField()]
        private Address LayoverLocationAddressField;

        [OptionalField()]
        private PersonName LayoverLocationAlternateContactField;

        [OptionalField()]
        private PersonName LayoverLocationContactField;

        [OptionalField()]
        private Coordinate LayoverLocationCoordinateField;

        [OptionalField()]
        private string LayoverLocationDescriptionField;

        [OptionalField()]
        private Nullable<System.Int64> LayoverLocationEntityKeyField;

        [OptionalField()]
        private string LayoverLocationIdentifierField;

        [OptionalField()]
        private bool LayoverLocationIsDeletedField;

        [OptionalField()]
        private string LayoverLocationStandardInstructionsField;

        [OptionalField()]
        private bool PaidField;

        [OptionalField()]
        private string PlacementType_PlacementField;

        [OptionalField()]
        private string WorldTimeZone_LayoverLocationTimeZoneField;

        [DataMemberAttribute()]
        public LayoverDeparture Departure
        {
            get
            {
                return this.DepartureField;
            }
            set
            {
                this.DepartureField = value;
            }
        }

        [DataMemberAttribute()]
        public string GeocodeAccuracy_LayoverLocationGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_LayoverLocationGeocodeAccuracyField;
            }
            set
            {
                this.GeocodeAccuracy_LayoverLocationGeocodeAccuracyField = value;
            }
        }

        [DataMemberAttribute()]
        public Nullable<System.Int64> LayoverLocationAccountEntityKey
        {
            get
            {
                return this.LayoverLocationAccountEntityKeyField;
            }
            set
            {
                this.LayoverLocationAccountEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public Address LayoverLocationAddress
        {
            get
            {
                return this.LayoverLocationAddressField;
            }
            set
            {
                this.LayoverLocationAddressField = value;
            }
        }

        [DataMemberAttribute()]
        public PersonName LayoverLocationAlternateContact
        {
            get
            {
                return this.LayoverLocationAlternateContactField;
            }
            set
            {
                this.LayoverLocationAlternateContactField = value;
            }
        }

        [DataMemberAttribute()]
        public PersonName LayoverLocationContact
        {
            get
            {
                return this.LayoverLocationContactField;
            }
            set
            {
                this.LayoverLocationContactField = value;
            }
        }

        [DataMemberAttribute()]
        public Coordinate LayoverLocationCoordinate
        {
            get
            {
                return this.LayoverLocationCoordinateField;
            }
            set
            {
                this.LayoverLocationCoordinateField = value;
            }
        }

        [DataMemberAttribute()]
        public string LayoverLocationDescription
        {
            get
            {
                return this.LayoverLocationDescriptionField;
            }
            set
            {
                this.LayoverLocationDescriptionField = value;
            }
        }

        [DataMemberAttribute()]
        public Nullable<System.Int64> LayoverLocationEntityKey
        {
            get
            {
                return this.LayoverLocationEntityKeyField;
            }
            set
            {
                this.LayoverLocationEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public string LayoverLocationIdentifier
        {
            get
            {
                return this.LayoverLocationIdentifierField;
            }
            set
            {
                this.LayoverLocationIdentifierField = value;
            }
        }

        [DataMemberAttribute()]
        public bool LayoverLocationIsDeleted
        {
            get
            {
                return this.LayoverLocationIsDeletedField;
            }
            set
            {
                this.LayoverLocationIsDeletedField = value;
            }
        }

        [DataMemberAttribute()]
        public string LayoverLocationStandardInstructions
        {
            get
            {
                return this.LayoverLocationStandardInstructionsField;
            }
            set
            {
                this.LayoverLocationStandardInstructionsField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Paid
        {
            get
            {
                return this.PaidField;
            }
            set
            {
                this.PaidField = value;
            }
        }

        [DataMemberAttribute()]
        public string PlacementType_Placement
        {
            get
            {
                return this.PlacementType_PlacementField;
            }
            set
            {
                this.PlacementType_PlacementField = value;
            }
        }

        [DataMemberAttribute()]
        public string WorldTimeZone_LayoverLocationTimeZone
        {
            get
            {
                return this.WorldTimeZone_LayoverLocationTimeZoneField;
            }
            set
            {
                this.WorldTimeZone_LayoverLocationTimeZoneField = value;
            }
        }

        /// <summary>
        /// Overridden to create a merged name comprising the paid state and the location's identifier and description.
        /// </summary>
        /// <returns>A string representing the human-readable name of this instance.</returns>
        public override string ToString()
        {
            string locationDescriptor = string.Empty;

            string paidReplacement = ProjectResources.UnpaidLayoverCaption;
            if (this.Paid)
            {
                paidReplacement = ProjectResources.PaidLayoverCaption;
            }
            if (this.LayoverLocation != null)
            {
                locationDescriptor = string.Format(
                    ProjectResources.StandardDescribableEntityDisplayFormat,
                    this.LayoverLocation.Identifier,
                    ProjectResources.StandardDescribableSeparatorString,
                    this.LayoverLocation.Description);
            }

            return string.Format(ProjectResources.LayoverStopDescriptorCaption, paidReplacement, locationDescriptor);
        }

        #region IEntityTypeAttributesAware

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.LayoverStopTemplateEntityTitlePlural,
            TitleSingular = ProjectResources.LayoverStopTemplateEntityTitleSingular,
            IconImageSmall = ProjectResources.NonPaidLayoverIconImageSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        public virtual Bitmap SmallImageIcon
        {
            get
            {
                return EntityTypeAttributes.IconImageSmall;
            }
        }

        #endregion IEntityTypeAttributesAware

        #region Wrapped Enums
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name = "LayoverStopTemplate.PlacementType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum PlacementType
        {
            [EnumMember()]
            Attached = 0,

            [EnumMember()]
            Detached = 1,

            [EnumMember()]
            AttachedIndeterminateLocation = 2
        }

        /// <summary>
        /// Exposes the Placement property as a localized string so it can be used in databound UI elements.
        /// </summary>
        public string LocalizedPlacement
        {
            get
            {
                return this.Placement.ToLocalizedString();
            }
        }

        [DataMemberAttribute()]
        public PlacementType Placement
        {
            get
            {
                PlacementType placement_Result;
                Enum.TryParse<PlacementType>(this.PlacementType_Placement, out placement_Result);
                return placement_Result;
            }
            set
            {
                PlacementType_Placement = value.ToString();
            }
        }

        [DataMemberAttribute()]
        public GeocodeAccuracy LayoverLocationGeocodeAccuracy
        {
            get
            {
                GeocodeAccuracy layoverLocationGeocodeAccuracy_Result;
                Enum.TryParse<GeocodeAccuracy>(this.GeocodeAccuracy_LayoverLocationGeocodeAccuracy, out layoverLocationGeocodeAccuracy_Result);
                return layoverLocationGeocodeAccuracy_Result;
            }
            set
            {
                GeocodeAccuracy_LayoverLocationGeocodeAccuracy = value.ToString();
            }
        }

        [DataMemberAttribute()]
        public WorldTimeZone LayoverLocationTimeZone
        {
            get
            {
                WorldTimeZone layoverLocationTimeZone_Result;
                Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_LayoverLocationTimeZone, out layoverLocationTimeZone_Result);
                return layoverLocationTimeZone_Result;
            }
            set
            {
                WorldTimeZone_LayoverLocationTimeZone = value.ToString();
            }
        }
        #endregion Wrapped Enums


        private LayoverLocation _layoverLocation;

        #region Non-generated Helpful Extras
        /// <summary>
        /// Provides access to the underlying LayoverLocation.
        /// </summary>
        public LayoverLocation LayoverLocation
        {
            get
            {
                if (this.LayoverLocationEntityKey.HasValue)
                {
                    if (_layoverLocation == null)
                    {
                        _layoverLocation = new LayoverLocation
                        {
                            EntityKey = (Int64)this.LayoverLocationEntityKey,
                            AccountEntityKey = this.LayoverLocationAccountEntityKey,
                            Address = this.LayoverLocationAddress,
                            Description = this.LayoverLocationDescription,
                            GeocodeAccuracy = this.LayoverLocationGeocodeAccuracy,
                            Identifier = this.LayoverLocationIdentifier,
                            IsDeleted = this.LayoverLocationIsDeleted,
                            Contact = this.LayoverLocationContact,
                            AlternateContact = this.LayoverLocationAlternateContact,
                            StandardInstructions = this.LayoverLocationStandardInstructions,
                            Coordinate = this.LayoverLocationCoordinate,
                            WorldTimeZone_TimeZone = this.WorldTimeZone_LayoverLocationTimeZone
                        };
                    }
                    return _layoverLocation;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _layoverLocation = value;
                if (_layoverLocation != null)
                {
                    this.LayoverLocationEntityKey = _layoverLocation.EntityKey;
                    this.LayoverLocationAccountEntityKey = _layoverLocation.AccountEntityKey;
                    this.LayoverLocationAddress = _layoverLocation.Address;
                    this.LayoverLocationDescription = _layoverLocation.Description;
                    this.LayoverLocationGeocodeAccuracy = _layoverLocation.GeocodeAccuracy;
                    this.LayoverLocationIdentifier = _layoverLocation.Identifier;
                    this.LayoverLocationIsDeleted = _layoverLocation.IsDeleted;
                    this.LayoverLocationContact = _layoverLocation.Contact;
                    this.LayoverLocationAlternateContact = _layoverLocation.AlternateContact;
                    this.LayoverLocationStandardInstructions = _layoverLocation.StandardInstructions;
                    this.LayoverLocationCoordinate = _layoverLocation.Coordinate; 
                    this.WorldTimeZone_LayoverLocationTimeZone = _layoverLocation.WorldTimeZone_TimeZone;
                }
                else
                {
                    this.LayoverLocationEntityKey = null;
                }
                RaisePropertyChanged(nameof(LayoverLocation));
            }
        }
        #endregion Non-generated Helpful Extras

        #region Expose core LayoverLocation attributes
        public string AddressLine1
        {
            get
            {
                return LayoverLocation?.Address?.AddressLine1;
            }
        }

        public string AddressLine2
        {
            get
            {
                return LayoverLocation?.Address?.AddressLine2;
            }
        }

        public Locality Locality
        {
            get
            {
                return LayoverLocation?.Address?.Locality;
            }
        }

        public Country Country
        {
            get
            {
                return LayoverLocation?.Country;
            }
        }

        public string CrossStreet
        {
            get
            {
                return LayoverLocation?.Address?.CrossStreet;
            }
        }

        public Account Account
        {
            get
            {
                return LayoverLocation?.Account;
            }
        }

        public string StandardInstructions
        {
            get
            {
                return LayoverLocation?.StandardInstructions;
            }
        }

        public GeocodeAccuracy GeocodeAccuracy
        {
            get
            {
                return LayoverLocation?.GeocodeAccuracy ?? GeocodeAccuracy.NotApplicable;
            }
        }

        public StopTemplate AssociatedStop { get; set; }
        #endregion

        public override string MapDescription => ToString();
    }
}
