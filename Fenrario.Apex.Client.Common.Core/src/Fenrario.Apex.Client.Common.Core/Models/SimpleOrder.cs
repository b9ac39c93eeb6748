/*
 * Flattens an order into one object that carries the primary task's location, priority, coordinate
 * and time-window overrides. The copying constructor derives Coordinate and Priority from the
 * overrides first and falls back to the location. Time-window overrides are kept in two forms: the
 * open/close and service-window arrays, and a client-detail array. The client-detail array is
 * either built lazily from the two arrays or set directly, and setting it rebuilds the arrays.
 * Static rules describe the entity and validate its service-location fields.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Core.Models
{

	[Serializable]
	public class SimpleOrder : Order, ISimpleTask
	{
		#region Fields
		/// <summary>
		/// Cache for TimeWindowClientDetailOverrides; null means it is rebuilt from the two
		/// override arrays on the next read.
		/// </summary>
		private TimeWindowClientDetail[] _timeWindowClientDetailOverrides;
		/// <summary>
		/// Holds at most the primary task's location. Both the parameterless constructor and the
		/// early return in the copying constructor leave it null, so LocationCollection then wraps
		/// a null list.
		/// </summary>
		private readonly List<Location> _locations;
		#endregion

		#region Constructors
		public SimpleOrder()
		{
			Type = OrderType.Delivery;
		}

		public SimpleOrder(Order order) : base(order)
		{
			// Without tasks or a primary task there is nothing to copy, so every task-derived
			// property below keeps its default.
			if (Tasks == null || PrimaryTask == null) return;
			// SingleOrDefault yields null when no task of the type exists, and throws if the order
			// holds more than one delivery (or pickup) task.
			DeliveryTask = order.Tasks.SingleOrDefault(t => t.Type == TaskType.Delivery);
			PickupTask = order.Tasks.SingleOrDefault(t => t.Type == TaskType.Pickup);
			IncreaseQuantities = PrimaryTask.IncreaseQuantities;
			// Null when the primary task's location is not a ServiceLocation, which makes the
			// fallback Priority null.
			ServiceLocation = PrimaryTask.Location as ServiceLocation;
			PriorityOverride = PrimaryTask.PriorityOverride;
			HasPriorityOverride = PrimaryTask.PriorityOverride.HasValue;
			OpenCloseOverrides = PrimaryTask.OpenCloseOverrides;
			ServiceWindowOverrides = PrimaryTask.ServiceWindowOverrides;
			CoordinateOverride = PrimaryTask.CoordinateOverride;
			HasCoordinateOverride = PrimaryTask.CoordinateOverride != null;
			_locations = new List<Location> { PrimaryTask.Location };
			ServiceLocationCustomProperties = order.ServiceLocationCustomProperties;

			if (HasCoordinateOverride)
			{
				Coordinate = CoordinateOverride;
			}
			else
			{
				// With no override, the coordinate of the primary location is used; if that
				// location is null, Coordinate keeps the value it already had.
				Coordinate = _locations.First() != null ? _locations.First().Coordinate : Coordinate;
			}

			// An override wins over the location. Example: PriorityOverride 2 with a location
			// priority of 5 gives Priority 2; with no override and no ServiceLocation, Priority
			// becomes null.
			Priority = HasPriorityOverride ? PriorityOverride : ServiceLocation?.Priority;
		}

		/// <summary>
		/// Stores the client-side details first, then converts them back into open/close and
		/// service-window arrays, passing the original arrays along to the converter. After this
		/// call the getter returns the stored details instead of rebuilding them. Passing null
		/// clears the cache, so the next read regenerates the details from the converted arrays.
		/// </summary>
		public void SetTimeWindowClientDetailOverrides(TimeWindowClientDetail[] newClientDetails, TaskOpenCloseOverrideDetail[] originalOpenCloseOverrides, TaskServiceWindowOverrideDetail[] originalServiceWindowOverrides)
		{
			_timeWindowClientDetailOverrides = newClientDetails;
			OpenCloseOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.GetOpenCloseDetails(_timeWindowClientDetailOverrides, originalOpenCloseOverrides);
			ServiceWindowOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.GetServiceWindows(_timeWindowClientDetailOverrides, originalServiceWindowOverrides);
		}
		#endregion

		#region Properties
		//------------------------------------------------------------------------------
		public Task DeliveryTask { get; private set; }
		//------------------------------------------------------------------------------
		public Task PickupTask { get; private set; }
		//------------------------------------------------------------------------------
		public Quantities IncreaseQuantities { get; set; }
		//------------------------------------------------------------------------------
		public ServiceLocation ServiceLocation { get; set; }
		//------------------------------------------------------------------------------
		public override EntityComparableList<Location> LocationCollection
		{
			get { return new EntityComparableList<Location> { Items = _locations }; }
		}

		//------------------------------------------------------------------------------
		public TimeWindowClientDetail[] TimeWindowClientDetailOverrides
		{
			get
			{
				// Built from the current override arrays on first read, then cached. Both arrays
				// have private setters, and SetTimeWindowClientDetailOverrides replaces the cache
				// whenever it replaces them.
				return _timeWindowClientDetailOverrides ?? (_timeWindowClientDetailOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.GetClientDetails(OpenCloseOverrides, ServiceWindowOverrides));
			}
		}
		//------------------------------------------------------------------------------
		public int? PriorityOverride { get; set; }
		//------------------------------------------------------------------------------
		public TaskOpenCloseOverrideDetail[] OpenCloseOverrides { get; private set; }
		//------------------------------------------------------------------------------
		public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides { get; private set; }
		//------------------------------------------------------------------------------
		public Coordinate CoordinateOverride { get; set; }
		#endregion

		#region EntityResources

		/// <summary>
		/// Shared descriptor for the order entity. Its titles and icons come from resources, and it
		/// is marked as not cacheable, with no permissions and no import options.
		/// </summary>
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.OrderEntityTitlePlural,
			TitleSingular = ProjectResources.OrderEntityTitleSingular,
			IconImageSmall = ProjectResources.OrderIconImageSmall,
			ImportIconImage = ProjectResources.OrderImportIconImage,
			FunctionalGroup = null,
			HasPermissions = false,
			HasImportOptions = false,
			IsCacheable = false
		};

		public static RequiredValidationRule ServiceLocationValidator = new RequiredValidationRule
		{
			Required = true,
			ValidatedProperty = ProjectResources.ServiceLocationTitle
		};
		/// <summary>
		/// These service-location rules reuse the rules declared on Location, Address and Locality
		/// instead of defining their own limits.
		/// </summary>
		public static IdentifierValidationRule ServiceLocationIdentifierValidator = Location.IdentifierValidator;
		public static DescriptionValidationRule ServiceLocationDescriptionValidator = Location.DescriptionValidator;
		public static StringValidationRule ServiceLocationAddressAddressLine1Validator = Address.AddressLine1Validator;
		public static StringValidationRule ServiceLocationAddressAddressLine2Validator = Address.AddressLine1Validator;
		public static StringValidationRule ServiceLocationAddressCrossStreetValidator = Address.CrossStreetValidator;
		public static AdminDivisionValidationRule ServiceLocationAddressLocalityAdminDivision1Validator = Locality.AdminDivision1Validator;
		public static AdminDivisionValidationRule ServiceLocationAddressLocalityAdminDivision2Validator = Locality.AdminDivision2Validator;
		public static AdminDivisionValidationRule ServiceLocationAddressLocalityAdminDivision3Validator = Locality.AdminDivision3Validator;
		public static AdminDivisionValidationRule ServiceLocationAddressLocalityAdminDivision4Validator = Locality.AdminDivision4Validator;
		public static AdminDivisionValidationRule ServiceLocationAddressLocalityAdminDivision5Validator = Locality.AdminDivision5Validator;
		public static StringValidationRule ServiceLocationAddressLocalityPostalCodeValidator = Locality.PostalCodeValidator;
		public static StringValidationRule ServiceLocationPhoneNumberValidator = Location.PhoneNumberValidator;
		public static StringValidationRule ServiceLocationStandardInstructionsValidator = Location.StandardInstructionsValidator;

		/// <summary>
		/// Each contact and alternate-contact name part is capped at 128 characters.
		/// </summary>
		public static StringValidationRule ServiceLocationContactFirstValidator = new StringValidationRule()
		{
			MaxLength = 128
		};
		public static StringValidationRule ServiceLocationContactMiddleValidator = new StringValidationRule()
		{
			MaxLength = 128
		};
		public static StringValidationRule ServiceLocationContactLastValidator = new StringValidationRule()
		{
			MaxLength = 128
		};
		public static StringValidationRule ServiceLocationAlternateContactFirstValidator = new StringValidationRule()
		{
			MaxLength = 128
		};
		public static StringValidationRule ServiceLocationAlternateContactMiddleValidator = new StringValidationRule()
		{
			MaxLength = 128
		};
		public static StringValidationRule ServiceLocationAlternateContactLastValidator = new StringValidationRule()
		{
			MaxLength = 128
		};

		/// <summary>
		/// The zone is optional, unlike the service location itself.
		/// </summary>
		public static IdentifierValidationRule ServiceLocationZoneValidator = new IdentifierValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.ServiceLocationZoneTitle
		};

		public static CostValidationRule NetRevenueValidator = new CostValidationRule
		{
			ValidatedProperty = ProjectResources.NetRevenueTitle
		};
		#endregion

	}
}
