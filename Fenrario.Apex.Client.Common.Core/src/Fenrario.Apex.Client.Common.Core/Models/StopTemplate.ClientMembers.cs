/*
 * Gives the stop template the members the client needs beyond its serialized DistanceTo and Index.
 * The Type property works out the stop kind from the runtime subclass, and most accessors here
 * switch on it to read the matching subclass's place: the Depot of the three depot kinds, the
 * ServiceLocation of a serviceable stop, or the LayoverLocation of a layover. The typed "Value"
 * casts supply that subclass inside each switch. Static validation rules, entity-type attributes
 * and icon objects are shared by every instance.
 */
using System;

using WL = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using Fenrario.Base.IO;
using Fenrario.Base.Measurement;
using Fenrario.Base.Regional;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Disable searching for "Missing XML comment for publicly visible type or member".
    /// </summary> 
    #pragma warning disable 1591

    //Xml comments for members removed to help reduce compiler warnings
    public partial class StopTemplate
    {
        /// <summary>
        /// The stop kind comes only from the object's runtime class, never from a stored field, so
        /// it cannot disagree with the subclass actually created or deserialized.
        /// </summary>
        public StopTemplateType Type
        {
            get
            {
                // The tests run in order and the first match wins, so a class deriving from one
                // listed earlier would report that earlier kind. A plain StopTemplate, or any
                // other subclass, reaches the throw, and so does every accessor below that
                // switches on Type.
                if (this is ServiceableStopTemplate) return StopTemplateType.ServiceableStopTemplate;
                if (this is ArrivalDepotStopTemplate) return StopTemplateType.ArrivalDepotStopTemplate;
                if (this is DepartureDepotStopTemplate) return StopTemplateType.DepartureDepotStopTemplate;
                if (this is MidRouteDepotStopTemplate) return StopTemplateType.MidRouteDepotStopTemplate;
                if (this is LayoverStopTemplate) return StopTemplateType.LayoverStopTemplate;
                // Throw an exception because we should never get here.
                throw new NotSupportedException();
            }
        }

        #region Validation

        /// <summary>
        /// Defines validation rules for <see cref="StopTemplate.DistanceTo"/> properties of <b>all </b> <see cref="StopTemplate"/> instances.
        /// </summary>
        public static DistanceValidationRule DistanceToValidator = new DistanceValidationRule
                                                                   {
                                                                       ValidatedProperty = WL.DistanceToCaption
                                                                   };

        #endregion

        /// <summary>
        /// Returns an image and tool tip for the stop type. 
        /// </summary>
        public ImageIcon ImageIcon
        {
            // Each call returns one of the static icon objects below, so all stops of one kind
            // share the same ImageIcon instance, and changing its properties changes it for all of
            // them.
            get
            {
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return _departureDepotImageIcon;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return _arrivalDepotImageIcon;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return _reloadDepotImageIcon;
                    case StopTemplateType.ServiceableStopTemplate:
                        return _stopImageIcon;
                    case StopTemplateType.LayoverStopTemplate:
                        // Layovers are the one kind whose icon depends on instance data: a layover
                        // with Paid true gets the paid icon and tooltip, and one with Paid false
                        // gets the unpaid pair.
                        return LayoverStopTemplateValue.Paid ? _paidLayoverImageIcon : _nonPaidLayoverImageIcon;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// These descriptive attributes are shared by all stop templates: plural and singular
        /// titles, a small icon, the Manifests functional group, and no permissions, import options
        /// or caching.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = WL.StopTemplatesTitlePlural,
            TitleSingular = WL.StopTemplateTitleSingular,
            IconImageSmall = WL.StopTemplateIconImage,
            FunctionalGroup = EntityFunctionalGroup.Manifests,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
        };
        
        
        /// <summary>
        /// Represents the immutable RouteTemplate that this StopTemplate belongs to; it <b>is </b> a backreference
        /// for convenience but does not update the backingfield
        /// </summary>
        public RouteTemplate RouteTemplate { get; set; }

        #region These properties are only used for convenience when binding

        /// <summary>
        /// Each of these properties is an "as" cast, so it returns null when the stop is another
        /// kind. The switches below read only the one that matches Type, where it is never null.
        /// </summary>
        public ArrivalDepotStopTemplate ArrivalDepotStopTemplateValue
        {
			get { return this as ArrivalDepotStopTemplate; }
        }

        public DepartureDepotStopTemplate DepartureDepotStopTemplateValue
        {
			get { return this as DepartureDepotStopTemplate; }
        }

        public MidRouteDepotStopTemplate MidRouteDepotStopTemplateValue
        {
			get { return this as MidRouteDepotStopTemplate; }
        }

        public ServiceableStopTemplate ServiceableStopTemplateValue
        {
			get { return this as ServiceableStopTemplate; }
        }

        public LayoverStopTemplate LayoverStopTemplateValue
        {
			get { return this as LayoverStopTemplate; }
        }

        /// <summary>
        /// Differs from DistanceTo only for layovers whose Placement is
        /// AttachedIndeterminateLocation; those give null so that no distance is shown.
        /// </summary>
        public Distance StopTemplateDistanceTo
        {
            get
            {
                // Check to see if this is a layover stop template. If so, and the stop is attached indeterminte,
                // we don't want to display anything since the distance to value is unknown.
                var asLayover = this as LayoverStopTemplate;
                // For a stop that is not a layover, asLayover is null, so the lifted comparison is
                // false and DistanceTo is returned unchanged.
                return (asLayover?.Placement == LayoverStopTemplate.PlacementType.AttachedIndeterminateLocation)
                    ? null
                    : DistanceTo;
            }
        }

        public WorldTimeZone? TimeZone
        {
            get
            {
                // Depot kinds use "?." and give null while no Depot is set. The serviceable case
                // dereferences ServiceLocation directly, so it needs ServiceLocation to be
                // non-null.
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return DepartureDepotStopTemplateValue.Depot?.TimeZone;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return ArrivalDepotStopTemplateValue.Depot?.TimeZone;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return MidRouteDepotStopTemplateValue.Depot?.TimeZone;
                    case StopTemplateType.LayoverStopTemplate:
                        // A layover without a LayoverLocation gives null. The cast gives the
                        // conditional a type that can hold both the time zone and null.
                        return LayoverStopTemplateValue.LayoverLocation != null 
                            ? (WorldTimeZone?)LayoverStopTemplateValue.LayoverLocation.TimeZone 
                            : null;
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.TimeZone;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Uses the same dispatch as TimeZone, but returns the Address of the depot, layover
        /// location or service location.
        /// </summary>
        public Address Address
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return DepartureDepotStopTemplateValue.Depot?.Address;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return ArrivalDepotStopTemplateValue.Depot?.Address;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return MidRouteDepotStopTemplateValue.Depot?.Address;
                    case StopTemplateType.LayoverStopTemplate:
                        return LayoverStopTemplateValue.LayoverLocation != null 
                            ? LayoverStopTemplateValue.LayoverLocation.Address 
                            : null;
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.Address;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Uses the same dispatch again for the map coordinate. Null comes back when a depot or
        /// layover location is missing.
        /// </summary>
        public Coordinate Coordinate
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return DepartureDepotStopTemplateValue.Depot?.Coordinate;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return ArrivalDepotStopTemplateValue.Depot?.Coordinate;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return MidRouteDepotStopTemplateValue.Depot?.Coordinate;
                    case StopTemplateType.LayoverStopTemplate:
                        return LayoverStopTemplateValue.LayoverLocation != null
                            ? LayoverStopTemplateValue.LayoverLocation.Coordinate 
                            : null;
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.Coordinate;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Reads the localized geocode-accuracy text from the same location the address and
        /// coordinate come from.
        /// </summary>
        public string LocalizedGeocodeAccuracy
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return DepartureDepotStopTemplateValue.Depot?.LocalizedGeocodeAccuracy;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return ArrivalDepotStopTemplateValue.Depot?.LocalizedGeocodeAccuracy;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return MidRouteDepotStopTemplateValue.Depot?.LocalizedGeocodeAccuracy;
                    case StopTemplateType.LayoverStopTemplate:
                        return LayoverStopTemplateValue.LayoverLocation != null
                            ? LayoverStopTemplateValue.LayoverLocation.LocalizedGeocodeAccuracy 
                            : null;
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.LocalizedGeocodeAccuracy;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Returns the location object itself, which is the Depot, ServiceLocation or
        /// LayoverLocation that the accessors above read from.
        /// </summary>
        public Location Location
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return DepartureDepotStopTemplateValue.Depot;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return ArrivalDepotStopTemplateValue.Depot;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return MidRouteDepotStopTemplateValue.Depot;
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation;
                    case StopTemplateType.LayoverStopTemplate:
                        return LayoverStopTemplateValue.LayoverLocation;
                    default:
                        return null;
                }
            }
            // The setter stores nothing. It only calls RaisePropertyChanged for Location, so any
            // assigned value is dropped and the getter keeps deriving the result from the
            // subclass.
            set { RaisePropertyChanged(nameof(Location)); }
        }

        /// <summary>
        /// Layovers give an empty string rather than null, while a depot kind with no Depot gives
        /// null.
        /// </summary>
        public string LastOrderDate
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.DepartureDepotStopTemplate:
                        return DepartureDepotStopTemplateValue.Depot?.LastOrderDate;
                    case StopTemplateType.ArrivalDepotStopTemplate:
                        return ArrivalDepotStopTemplateValue.Depot?.LastOrderDate;
                    case StopTemplateType.MidRouteDepotStopTemplate:
                        return MidRouteDepotStopTemplateValue.Depot?.LastOrderDate;
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.LastOrderDate;
                    case StopTemplateType.LayoverStopTemplate:
                        return string.Empty;
                    default:
                        return null;
                }
            }
            // As with Location, assigning only raises the change notification; the value itself is
            // discarded.
            set { RaisePropertyChanged(nameof(LastOrderDate)); }
        }
        /// <summary>
        /// Only serviceable stops and layovers have contacts; every depot kind gives null.
        /// </summary>
        public PersonName Contact
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.Contact;
                    case StopTemplateType.LayoverStopTemplate:
                        // The layover test is on LayoverLocationEntityKey, not on LayoverLocation.
                        // When the key is set, LayoverLocation is dereferenced and must be loaded.
                        return LayoverStopTemplateValue.LayoverLocationEntityKey == null ? null : LayoverStopTemplateValue.LayoverLocation.Contact;
                    default:
                        return null;
                }
            }
        }
        public PersonName AlternateContact
        {
            get
            {
                switch (Type)
                {
                    case StopTemplateType.ServiceableStopTemplate:
                        return ServiceableStopTemplateValue.ServiceLocation.AlternateContact;
                    case StopTemplateType.LayoverStopTemplate:
                        // Follows the same rules as Contact, including the key-based null check
                        // for layovers.
                        return LayoverStopTemplateValue.LayoverLocationEntityKey == null ? null : LayoverStopTemplateValue.LayoverLocation.AlternateContact;
                    default:
                        return null;
                }
            }
        }

        #endregion

        #region IMappable

        /// <summary>
        /// The map text is whatever ToString returns, and subclasses may override it. Setting it
        /// always throws NotSupportedException.
        /// </summary>
        public virtual string MapDescription { get { return ToString(); } set { throw new NotSupportedException(); }}
        #endregion IMappable
        #region Defaults

        /// <summary>
		/// Validation rules for the <see cref="LocationAddressLocalityPostalCode"/> property.
		/// </summary>
        public static StringValidationRule LocationAddressLocalityPostalCodeValidator = new StringValidationRule
		{
			MaxLength = 15
		};

        /// <summary>
		/// Validation rules for the <see cref="LocationAddressLocalityAdminDivision3"/> property.
		/// </summary>
        public static AdminDivisionValidationRule LocationAddressLocalityAdminDivision3Validator = Locality.AdminDivision3Validator;

        /// <summary>
		/// Validation rules for the <see cref="LocationAddressLocalityAdminDivision2"/> property.
		/// </summary>
        public static StringValidationRule LocationAddressLocalityAdminDivision2Validator = Locality.AdminDivision2Validator;

        /// <summary>
		/// Validation rules for the <see cref="ServiceableStopTemplateValueServiceLocationBuildingDeliverySequence"/> property.
		/// </summary>
        public static IntegerValidationRule ServiceableStopTemplateValueServiceLocationBuildingDeliverySequenceValidator = new IntegerValidationRule
		{
			MinValue = 0,
			MaxValue = 999999999
		};

        /// <summary>
		/// Validation rules for the <see cref="LocationAddressLocalityAdminDivision1"/> property.
		/// </summary>
        public static StringValidationRule LocationAddressLocalityAdminDivision1Validator = Locality.AdminDivision3Validator;
        #endregion Defaults
        #region ImageIcons
        /// <summary>
        /// Each stop kind has one icon, and each icon pairs an image with a tooltip from the
        /// resources. The ImageIcon getter hands out these instances.
        /// </summary>
        private static ImageIcon _departureDepotImageIcon = new ImageIcon
        {
            Image = WL.DepartureDepotIconImage,
            Tooltip = WL.DepartureDepotTooltip
        };
        private static ImageIcon _arrivalDepotImageIcon = new ImageIcon
        {
            Image = WL.ArrivalDepotIconImage,
            Tooltip = WL.ArrivalDepotTooltip
        };
        private static ImageIcon _reloadDepotImageIcon = new ImageIcon
        {
            Image = WL.ReloadDepotIconImage,
            Tooltip = WL.ReloadDepotTooltip
        };
        /// <summary>
        /// Unlike the other icons, this image is not read straight from the resources but from
        /// ServiceableStopTemplate's entity-type attributes.
        /// </summary>
        private static ImageIcon
            _stopImageIcon = new ImageIcon
                             {
                                 Image = ServiceableStopTemplate.EntityTypeAttributes.IconImageSmall,
                                 Tooltip = WL.StopTemplateTooltip
                             };
        /// <summary>
        /// The unpaid and paid layover icons are the two choices the ImageIcon getter makes between
        /// using the layover's Paid flag.
        /// </summary>
        private static ImageIcon
            _nonPaidLayoverImageIcon = new ImageIcon
                                       {
                                           Image = WL.NonPaidLayoverIconImageSmall,
                                           Tooltip = WL.UnpaidLayoverTooltip
                                       };
        private static ImageIcon
            _paidLayoverImageIcon = new ImageIcon
                                    {
                                        Image = WL.PaidLayoverIconImageSmall,
                                        Tooltip = WL.PaidLayoverTooltip
                                    };

        #endregion ImageIcons
    }
    #pragma warning restore 1591
}
