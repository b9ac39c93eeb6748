using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.TimeZone;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a location on the map.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "Location", Namespace = "http://datacontracts.example/apex/DataContracts/")]
    [KnownType(typeof(LandmarkLocation))]
    [KnownType(typeof(MaintenanceLocation))]
    [KnownType(typeof(FuelLocation))]
    [KnownType(typeof(LayoverLocation))]
    [KnownType(typeof(RestrictedLocation))]
    [KnownType(typeof(Depot))]
    [KnownType(typeof(ServiceLocation))]
    [KnownType(typeof(WorldTimeZone))]
    public class Location : VisibleInMultipleRegionsAggregateRootEntity, IEntityTypeAttributesAware, IStandardDescribableEntity, IDeletableInUseEntity, IStopTemplateLocationContainer
    {
        #region Data Members

        [OptionalField]
        private LocationAccessPoint[] _accessPoints;
        [OptionalField]
        private string _accountDescription;
        [OptionalField]
        private long? _accountEntityKey;
        [OptionalField]
        private string _accountIdentifier;
        [OptionalField]
        private Address _address;
        [OptionalField]
        private PersonName _alternateContact;
        [OptionalField]
        private string _alternatePhoneNumber;
        [OptionalField]
        private Quantities _bulkThreshold;
        [OptionalField]
        private LocationComment[] _comments;
        [OptionalField]
        private PersonName _contact;
        [OptionalField]
        private Coordinate _coordinate;
        [OptionalField]
        private string _description;
        [OptionalField]
        private string _faxNumber;
        [OptionalField]
        private double _fixedFee;
        [OptionalField]
        private string _geocodeAccuracyText;
        [OptionalField]
        private string _geocodeAttentionReasonText;
        [OptionalField]
        private string _geocodeMethodText;
        [OptionalField]
        private bool _hosEnableYardMoveIsGeoFence;
        [OptionalField]
        private bool _hosEnableYardMoveIsSpeed;
        [OptionalField]
        private bool _hosEnableYardMovePowerCycle;
        [OptionalField]
        private string _identifier;
        [OptionalField]
        private bool _isDeleted;
        [OptionalField]
        private string _lastOrderDate;
        [OptionalField]
        private string _locationCategoryDescription;
        [OptionalField]
        private long? _locationCategoryEntityKey;
        [OptionalField]
        private string _locationCategoryIdentifier;
        [OptionalField]
        private Guid? _belbemexOneGuid;
        [OptionalField]
        private string _phoneNumber;
        [OptionalField]
        private ServiceAreaBase _serviceAreaOverride;
        [OptionalField]
        private Distance _serviceRadiusOverride;
        [OptionalField]
        private string _standardInstructions;
        [OptionalField]
        private double _variableFee;
        [OptionalField]
        private string _timeZoneText;
        [OptionalField]
        private string _zone;

        [DataMember()]
        public LocationAccessPoint[] AccessPoints
        {
            get { return _accessPoints; }
            set { _accessPoints = value; }
        }

        [DataMember()]
        public string AccountDescription
        {
            get { return _accountDescription; }
            set { _accountDescription = value; }
        }

        [DataMember()]
        public long? AccountEntityKey
        {
            get { return _accountEntityKey; }
            set { _accountEntityKey = value; }
        }

        [DataMember()]
        public string AccountIdentifier
        {
            get { return _accountIdentifier; }
            set { _accountIdentifier = value; }
        }

        [DataMember()]
        public Address Address
        {
            get { return _address; }
            set { _address = value; }
        }

        [DataMember()]
        public PersonName AlternateContact
        {
            get { return _alternateContact; }
            set { _alternateContact = value; }
        }

        [DataMember()]
        public string AlternatePhoneNumber
        {
            get { return _alternatePhoneNumber; }
            set { _alternatePhoneNumber = value; }
        }

        [DataMember()]
        public Quantities BulkThreshold
        {
            get { return _bulkThreshold; }
            set { _bulkThreshold = value; }
        }

        [DataMember()]
        public LocationComment[] Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        [DataMember()]
        public PersonName Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        [DataMember()]
        public Coordinate Coordinate
        {
            get { return _coordinate; }
            set { _coordinate = value; }
        }

        [DataMember()]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember()]
        public string FaxNumber
        {
            get { return _faxNumber; }
            set { _faxNumber = value; }
        }

        [DataMember()]
        public double FixedFee
        {
            get { return _fixedFee; }
            set { _fixedFee = value; }
        }

        [DataMember()]
        public string GeocodeAccuracy_GeocodeAccuracy
        {
            get { return _geocodeAccuracyText; }
            set { _geocodeAccuracyText = value; }
        }

        [DataMember()]
        public string GeocodeAttentionReason_GeocodeAttentionReason
        {
            get { return _geocodeAttentionReasonText; }
            set { _geocodeAttentionReasonText = value; }
        }

        [DataMember()]
        public string GeocodeMethod_GeocodeMethod
        {
            get { return _geocodeMethodText; }
            set { _geocodeMethodText = value; }
        }

        [DataMember()]
        public bool HosEnableYardMoveIsGeoFence
        {
            get { return _hosEnableYardMoveIsGeoFence; }
            set { _hosEnableYardMoveIsGeoFence = value; }
        }

        [DataMember()]
        public bool HosEnableYardMoveIsSpeed
        {
            get { return _hosEnableYardMoveIsSpeed; }
            set { _hosEnableYardMoveIsSpeed = value; }
        }

        [DataMember()]
        public bool HosEnableYardMovePowerCycle
        {
            get { return _hosEnableYardMovePowerCycle; }
            set { _hosEnableYardMovePowerCycle = value; }
        }

        [DataMember()]
        public string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        [DataMember()]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        [DataMember()]
        public string LastOrderDate
        {
            get { return _lastOrderDate; }
            set { _lastOrderDate = value; }
        }

        [DataMember()]
        public string LocationCategoryDescription
        {
            get { return _locationCategoryDescription; }
            set { _locationCategoryDescription = value; }
        }

        [DataMember()]
        public long? LocationCategoryEntityKey
        {
            get { return _locationCategoryEntityKey; }
            set { _locationCategoryEntityKey = value; }
        }

        [DataMember()]
        public string LocationCategoryIdentifier
        {
            get { return _locationCategoryIdentifier; }
            set { _locationCategoryIdentifier = value; }
        }

        [DataMember()]
        public Guid? BelbemexOneGuid
        {
            get { return _belbemexOneGuid; }
            set { _belbemexOneGuid = value; }
        }

        [DataMember()]
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        [DataMember()]
        public ServiceAreaBase ServiceAreaOverride
        {
            get { return _serviceAreaOverride; }
            set { _serviceAreaOverride = value; }
        }

        [DataMember()]
        public Distance ServiceRadiusOverride
        {
            get { return _serviceRadiusOverride; }
            set { _serviceRadiusOverride = value; }
        }

        [DataMember()]
        public string StandardInstructions
        {
            get { return _standardInstructions; }
            set { _standardInstructions = value; }
        }

        [DataMember()]
        public double VariableFee
        {
            get { return _variableFee; }
            set { _variableFee = value; }
        }

        [DataMember()]
        public string WorldTimeZone_TimeZone
        {
            get { return _timeZoneText; }
            set { _timeZoneText = value; }
        }

        [DataMember()]
        public string Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }

        #endregion

        #region Ctor

        public Location()
        {
            Address = new Address();
            BulkThreshold = SingleRegionContext.Current.Region.Defaults.BulkThreshold;
            TimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone;
            LocationCategoryEntityKey = SingleRegionContext.Current.Region.Defaults.LocationCategoryEntityKey;
        }

        #endregion

        #region Localized
        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
        public double Latitude
        {
            get { return Convert.ToDouble(Coordinate.Latitude) / _coordinateConversionFactor; }
        }
        public double Longitude
        {
            get { return Convert.ToDouble(Coordinate.Longitude) / _coordinateConversionFactor; }
        }

        private Distance _serviceRadius;
        public Distance ServiceRadius
        {
            get
            {
                if (_serviceRadius == null)
                {
                    if (ServiceAreaOverride is ServicePolygon)
                    {
                        return null;
                    }
                    var radiusServiceArea = ServiceAreaOverride as ServiceRadius;
                    _serviceRadius = radiusServiceArea == null
                        ? SingleRegionContext.Current.Region.ServiceRadius.DeepCopy()
                        : radiusServiceArea.Radius;
                }

                return _serviceRadius;
            }
            set
            {
                if (_serviceRadius == value) return;

                ServiceAreaOverride = SingleRegionContext.Current.Region.ServiceRadius.Equals(value)
                    ? null
                    : new ServiceRadius() { Radius = value };

                _serviceRadius = value;
            }
        }

        public Coordinate[] GeofenceCoordinates
        {
            get
            {
                var polygon = ServiceAreaOverride as ServicePolygon;
                return polygon == null
                    ? null
                    : polygon.Area.Points;
            }
        }

        public GeofenceType GeofenceType
        {
            get
            {
                return ServiceAreaOverride is ServicePolygon
                    ? GeofenceType.Advanced
                    : GeofenceType.Simple;
            }
        }

        public string LocalizedGeofenceType
        {
            get { return GeofenceType.ToLocalizedString(); }
        }

        public string LocalizedGeocodeAccuracy
        {
            get { return GeocodeAccuracy.ToLocalizedString(); }
        }


        public string LocalizedGeocodeMethod
        {
            get { return GeocodeMethod.ToLocalizedString(); }
        }

        private Country _country;
        public Country Country
        {
            get
            {
                if (_country == null)
                {
                    if (Address?.Locality != null)
                    {
                        var countryDataService = ServiceLocator.Current.GetInstance<ICountryDataService>();
                        _country = countryDataService.RetrieveCountryByISO3Abbr(Address.Locality.CountryISO3Abbr);
                    }
                }

                return _country;
            }
            set { _country = value; }
        }

        public string LocalizedGeocodeAttentionReason
        {
            get { return GeocodeAttentionReason.ToLocalizedString(); }
        }
        public string AdminDivision1
        {
            get { return Address.Locality.AdminDivision1; }
        }

        public string AdminDivision2
        {
            get { return Address.Locality.AdminDivision2; }
        }

        public string AdminDivision3
        {
            get { return Address.Locality.AdminDivision3; }
        }

        public string AdminDivision4
        {
            get { return Address.Locality.AdminDivision4; }
        }

        public string AdminDivision5
        {
            get { return Address.Locality.AdminDivision5; }
        }

        public string PostalCode
        {
            get { return Address.Locality.PostalCode; }
            set { Address.Locality.PostalCode = value; }
        }

        public string CountryFormatPhoneNumber
        {
            get
            {
                string countryFormatPhone;
                if (PhoneNumberFormatTool.TryFormat(out countryFormatPhone, this.PhoneNumber,
                    this.Country?.ISO2Abbr))
                {
                    return countryFormatPhone;
                }

                return PhoneNumber;
            }
            set { PhoneNumber = value; }
        }

        public string CountryFormatAlternatePhoneNumber
        {
            get
            {
                string countryFormatPhone;
                if (PhoneNumberFormatTool.TryFormat(out countryFormatPhone, this.AlternatePhoneNumber,
                    this.Country?.ISO2Abbr))
                {
                    return countryFormatPhone;
                }

                return AlternatePhoneNumber;
            }
            set { AlternatePhoneNumber = value; }
        }

        /// <summary>
        /// Gets the localized string representation of <see cref="WorldTimeZone" /> value
        /// </summary>
        public string LocalizedTimeZone
        {
            get { return TimeZone.GetAttributes().Description; }
        }

        /// <summary>
        /// Gets or sets the location category
        /// </summary>
        public LocationCategory LocationCategory
        {
            get { return EntityLookupTool.LookupEntityByKey<LocationCategory>(LocationCategoryEntityKey, false, false); }
            set
            {
                LocationCategoryEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(LocationCategory));
            }
        }

        /// <summary>
        /// Gets or sets the geocode accuracy
        /// </summary>
        [DataMember()]
        public GeocodeAccuracy GeocodeAccuracy
        {
            get
            {
                GeocodeAccuracy parsedValue;
                Enum.TryParse(GeocodeAccuracy_GeocodeAccuracy, out parsedValue);
                return parsedValue;
            }
            set { GeocodeAccuracy_GeocodeAccuracy = value.ToString(); }
        }


        /// <summary>
        /// Gets or sets the GeocodeAttentionReason
        /// </summary>
        [DataMember()]
        public GeocodeAttentionReason GeocodeAttentionReason
        {
            get
            {
                GeocodeAttentionReason parsedValue;
                Enum.TryParse(GeocodeAttentionReason_GeocodeAttentionReason, out parsedValue);
                return parsedValue;
            }
            set { GeocodeAttentionReason_GeocodeAttentionReason = value.ToString(); }
        }


        /// <summary>
        /// Gets or sets the GeocodeMethod
        /// </summary>
        [DataMember()]
        public GeocodeMethod GeocodeMethod
        {
            get
            {
                GeocodeMethod parsedValue;
                Enum.TryParse(GeocodeMethod_GeocodeMethod, out parsedValue);
                return parsedValue;
            }
            set { GeocodeMethod_GeocodeMethod = value.ToString(); }
        }


        /// <summary>
        /// Gets or sets the TimeZone
        /// </summary>
        [DataMember()]
        public WorldTimeZone TimeZone
        {
            get
            {
                WorldTimeZone parsedValue;
                Enum.TryParse(WorldTimeZone_TimeZone, out parsedValue);
                return parsedValue;
            }
            set { WorldTimeZone_TimeZone = value.ToString(); }
        }

        #endregion

        #region IEntityTypeAttributesAware
        /// <summary>
        /// Gets the entity type attributes
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.LocationEntityTitlePlural,
            TitleSingular = ProjectResources.LocationEntityTitleSingular,
            IconImageSmall = ProjectResources.ServiceLocationIconImageSmall,
            ImportIconImage = ProjectResources.ServiceLocationImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = false,
        };
        #endregion

        #region Validation

        public static StringValidationRule AddressLocalityAdminDivision1Validator =
            Locality.AdminDivision1Validator;
        public static StringValidationRule AddressLocalityAdminDivision2Validator =
            Locality.AdminDivision2Validator;
        public static StringValidationRule AddressLocalityAdminDivision3Validator =
            Locality.AdminDivision3Validator;
        public static StringValidationRule AddressLocalityAdminDivision4Validator =
            Locality.AdminDivision4Validator;
        public static StringValidationRule AddressLocalityAdminDivision5Validator =
            Locality.AdminDivision5Validator;
        public static StringValidationRule AddressAddressLine1Validator = Address.AddressLine1Validator;
        public static StringValidationRule AddressAddressLine2Validator = Address.AddressLine1Validator;
        public static StringValidationRule AddressCrossStreetValidator = Address.CrossStreetValidator;
        public static StringValidationRule AddressLocalityPostalCodeValidator = new StringValidationRule
        {
            MaxLength = 15
        };
        public static StringValidationRule PhoneNumberValidator = new StringValidationRule
        {
            MaxLength = 20
        };
        public static StringValidationRule AlternatePhoneNumberValidator = new StringValidationRule
        {
            MaxLength = 20
        };
        public static StringValidationRule FaxNumberValidator = new StringValidationRule
        {
            MaxLength = 20
        };

        public static DoubleValidationRule FixedFeeValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 9999999.99,
            ValidatedProperty = ProjectResources.FixedFeeTitle,
            Precision = 2
        };

        public static DoubleValidationRule VariableFeeValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 9999999.99,
            ValidatedProperty = ProjectResources.VariableFeeTitle,
            Precision = 2
        };

        public static DoubleValidationRule CoordinateLongitudeValidator = new DoubleValidationRule
        {
            MinValue = -180,
            MaxValue = 180,
            Precision = 6,
            ValidatedProperty = ProjectResources.LongitudeCaption
        };
        public static DoubleValidationRule CoordinateLatitudeValidator = new DoubleValidationRule
        {
            MaxValue = 90,
            MinValue = -90,
            Precision = 6,
            ValidatedProperty = ProjectResources.LatitudeCaption
        };

        public static NullableQuantitiesValidationRule BulkThresholdValidator = new NullableQuantitiesValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
            ValidatedProperty = ProjectResources.BulkThresholdTitle,
            Precision = 0
        };

        public static QuantitiesValidationRule BulkThresholdSize1Validator = new QuantitiesValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
            ValidatedProperty = string.Format(ProjectResources.BulkThresholdSizeTitleFormat,
                BusinessUnitAliasTool.Size1)
        };
        public static QuantitiesValidationRule BulkThresholdSize2Validator = new QuantitiesValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
            ValidatedProperty = string.Format(ProjectResources.BulkThresholdSizeTitleFormat,
                BusinessUnitAliasTool.Size2)
        };
        public static QuantitiesValidationRule BulkThresholdSize3Validator = new QuantitiesValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
            ValidatedProperty = string.Format(ProjectResources.BulkThresholdSizeTitleFormat,
                BusinessUnitAliasTool.Size3)
        };

        public static DoubleValidationRule ServiceRadiusValueValidator = new DoubleValidationRule
        {
            MinValue = 0.01,
            MaxValue = 10,
            ValidatedProperty = ProjectResources.ServiceRadiusCaption
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule
        {
        };
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule
        {
        };

        public static IdentifierValidationRule PreferredRouteIdentifierValidator = new IdentifierValidationRule
        {
            Required = false
        };

        public static RequiredValidationRule AccountValidator = new RequiredValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.AccountTitle
        };

        public static StringValidationRule ContactFirstValidator = new StringValidationRule
        {
            MaxLength = 128
        };
        public static StringValidationRule ContactMiddleValidator = new StringValidationRule
        {
            MaxLength = 128
        };
        public static StringValidationRule ContactLastValidator = new StringValidationRule
        {
            MaxLength = 128
        };

        public static StringValidationRule AlternateContactFirstValidator = new StringValidationRule
        {
            MaxLength = 128
        };
        public static StringValidationRule AlternateContactMiddleValidator = new StringValidationRule
        {
            MaxLength = 128
        };
        public static StringValidationRule AlternateContactLastValidator = new StringValidationRule
        {
            MaxLength = 128
        };
        
        public static StringValidationRule StandardInstructionsValidator = new StringValidationRule
        {
            MaxLength = 500
        };

        public static ShortDateValidationRule LastOrderDateValidator = new ShortDateValidationRule
        {
            Required = false,
            AllowNullValue = true
        };

        public static IdentifierValidationRule ZoneValidator = new IdentifierValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.ZoneTitle
        };
        public static TimeSpanValidationRule AdditionalFixedTravelTimeValidator = new TimeSpanValidationRule
        {
            AllowZeroTime = true,
            ValidatedProperty = ProjectResources.AdditionalFixedTravelTimeCaption
        };
        
        public static RequiredValidationRule LocationCategoryValidator = new RequiredValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.LocationCategoryTitle
        };

        #endregion

        #region Private Fields

        private static readonly int _coordinateConversionFactor = 1000000;
        #endregion
    }
}
