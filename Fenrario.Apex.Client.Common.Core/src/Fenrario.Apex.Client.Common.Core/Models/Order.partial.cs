/*
 * Adds client-side behaviour to the order entity on top of its base type: display properties
 * derived from stored fields, typed access to values stored as strings, and the static validation
 * rules and entity attributes for orders. Most properties are computed on each read from the base
 * fields, the primary task, or the open/close and service window detail arrays. Session is the
 * exception: it is built lazily from the flattened Session* fields and kept in a field until
 * replaced. SearchText joins many fields into one lower-case, pipe-separated string and reuses it
 * until Version changes. Equality and hashing depend only on EntityKey.
 */
using Microsoft.Practices.ServiceLocation;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Regional;
using Fenrario.Base.Temporal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	public partial class Order : OrderBase, IEntityTypeAttributesAware, IDepotContextAwareEntity, IDescribableEntity
	{
		#region Fields

		/// <summary>
		/// Version value that _searchText was built from; SearchText rebuilds when the current
		/// Version differs.
		/// </summary>
		private long _cachedSearchTextVersion;
		/// <summary>
		/// Session object built on first read of Session, or set through its setter; null until
		/// then.
		/// </summary>
		private DailyRoutingSession _routingSession;
		/// <summary>
		/// Cached search string; the empty string means it has not been built yet, so SearchText
		/// builds it on the next call.
		/// </summary>
		private string _searchText = "";

		#endregion Fields

		#region Construction

		public Order()
		{ }

		public Order(long entityKey, OrderType type)
			: this()
		{
			EntityKey = entityKey;
			Type = type;
		}

		/// <summary>
		/// Copy constructor: the base constructor copies the base state, and the lines below copy
		/// each field assigned here one by one. A field added to Order must also be added here, or
		/// copies made through this constructor will not carry it.
		/// </summary>
		public Order(Order order)
			: base(order)
		{
			UnassignedOrderGroupEntityKey = order.UnassignedOrderGroupEntityKey;
			ManagedByUserEntityKey = order.ManagedByUserEntityKey;
			EntryMethod = order.EntryMethod;
			BeginDate = order.BeginDate;
			EndDate = order.EndDate;
			PreferredRouteIdentifier = order.PreferredRouteIdentifier;
			PreferredRouteIdentifierOverride = order.PreferredRouteIdentifierOverride;
			SpecialInstructions = order.SpecialInstructions;
			PlannedPickupQuantities = order.PlannedPickupQuantities;
			PlannedDeliveryQuantities = order.PlannedDeliveryQuantities;
			OpenCloseDetails = order.OpenCloseDetails;
			ServiceWindowDetails = order.ServiceWindowDetails;
			RouteWorkers = order.RouteWorkers;
			TakenBy = order.TakenBy;
			SessionEntityKey = order.SessionEntityKey;
			SessionDate = order.SessionDate;
			SessionDescription = order.SessionDescription;
			SessionIsDeleted = order.SessionIsDeleted;
			SessionMode = order.SessionMode;
			NetRevenue = order.NetRevenue;

			PlannedDeliveryCategory1Quantities = order.PlannedDeliveryCategory1Quantities;
			PlannedDeliveryCategory2Quantities = order.PlannedDeliveryCategory2Quantities;
			PlannedDeliveryCategory3Quantities = order.PlannedDeliveryCategory3Quantities;
			PlannedPickupCategory1Quantities = order.PlannedPickupCategory1Quantities;
			PlannedPickupCategory2Quantities = order.PlannedPickupCategory2Quantities;
			PlannedPickupCategory3Quantities = order.PlannedPickupCategory3Quantities;
			StopSequenceNumber = order.StopSequenceNumber;
			StopPlannedSequenceNumber = order.StopPlannedSequenceNumber;
			Restrictiveness = order.Restrictiveness;
			UnassignedRestrictiveness = order.UnassignedRestrictiveness;
			ProductTypes = order.ProductTypes;
		}

		#endregion Construction

		#region Properties

		public bool HasPriorityOverride { get; protected set; }

		public int? Priority { get; protected set; }

		/// <summary>
		/// Readonly wrapper of RouteWorkers[0].Name
		/// </summary>
		public PersonName RouteWorker1Name
		{
			get
			{
				// Any() guards the index, so an empty or null list yields null instead of
				// throwing.
				return RouteWorkers != null && RouteWorkers.Any() ? RouteWorkers[0].Name : null;
			}
		}

		/// <summary>
		/// Readonly wrapper of RouteWorkers[1].Name
		/// </summary>
		public PersonName RouteWorker2Name
		{
			get
			{
				// The count must exceed one before index 1 is read; a single worker gives null
				// here while RouteWorker1Name still has a value.
				return RouteWorkers != null && RouteWorkers.Count() > 1 ? RouteWorkers[1].Name : null;
			}
		}

		public DailyRoutingSession Session
		{
			get
			{
				// For performance, only construct session object when requested
				if (_routingSession == null)
				{
					// With no session key the field stays null, so each later read retries the
					// check until a key is present.
					if (SessionEntityKey.HasValue)
						_routingSession = new DailyRoutingSession()
						{
							EntityKey = SessionEntityKey.Value,
							StartDate = SessionDate,
							Description = SessionDescription,
							Mode = SessionMode,
							IsDeleted = SessionIsDeleted
						};
				}
				return _routingSession;
			}
			set
			{
				// A null value is ignored, so this setter cannot clear the session; the cached
				// object and the Session* fields keep their previous values.
				if (value == null)
					return;

				_routingSession = value;
				// The backing Session* fields are updated along with the cached object, so Mode
				// and anything else that reads those fields agree with the new session.
				SessionEntityKey = _routingSession.EntityKey;
				SessionDate = _routingSession.StartDate;
				SessionDescription = _routingSession.Description;
				SessionMode = _routingSession.Mode;
				RaisePropertyChanged("Session");
			}
		}

		public SessionMode? Mode
		{
			get
			{
				// SessionMode falls back to the enum's default when its stored string does not
				// parse, so a session key is required before the mode is reported at all.
				if (!SessionEntityKey.HasValue)
					return null;

				return SessionMode;
			}
		}

		public User ManagedByUser
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<User>(ManagedByUserEntityKey);
			}
			set
			{
				// Clearing the user stores key 0, not null; the lookup in the getter then runs
				// with key 0.
				ManagedByUserEntityKey = value == null ? 0 : value.EntityKey;
				RaisePropertyChanged("ManagedByUser");
			}
		}

		/// <summary>
		/// Readonly wrapper for EntryMethod property that returns a friendly value ready for
		/// use in a text display control.
		/// </summary>
		public string LocalizedEntryMethod
		{
			get
			{
				return EntryMethod.ToLocalizedString();
			}
		}

		public DateTime? BeginDateValue
		{
			get
			{
				DateTime value;
				// Parsing uses DateTime.TryParse, so the current culture applies. A stored string
				// that does not parse yields null instead of throwing.
				return DateTime.TryParse(BeginDate, out value) ? value as DateTime? : null;
			}
			set
			{
				// Only the date part is kept, so 2023-05-04 17:30 is stored as the formatted date
				// for 2023-05-04. Assigning null clears BeginDate.
				BeginDate = value != null ? value.Value.Date.ToServerFormat() : null;
			}
		}

		public DateTime? EndDateValue
		{
			get
			{
				DateTime value;
				return DateTime.TryParse(EndDate, out value) ? value as DateTime? : null;
			}
			set
			{
				EndDate = value != null ? value.Value.Date.ToServerFormat() : null;
			}
		}

		public PreferredRouteIdentifierWrapper WrappedPreferredRouteIdentifier
		{
			get
			{
				// The override flag is true only when the override text has a non-whitespace
				// character; an override of "  " counts as no override.
				return new PreferredRouteIdentifierWrapper(PreferredRouteIdentifier, !string.IsNullOrWhiteSpace(PreferredRouteIdentifierOverride));
			}
		}

		public PriorityWrapper WrappedPriority
		{
			get
			{
				// Priority set on this order wins and keeps its own override flag.
				if (Priority != null)
					return new PriorityWrapper(Priority.Value, HasPriorityOverride);

				// Generate a temp priority object that draws on the PrimaryTask if the client has not modified this order at all
				return this.PrimaryTask == null ? new PriorityWrapper() : new PriorityWrapper(this.PrimaryTask.LocationPriority, false);
			}
		}

		public DateTime? OpenTime
		{
			get
			{
				// Only the first open/close entry is used; later entries are ignored by OpenTime
				// and CloseTime.
				if (OpenCloseDetails != null && OpenCloseDetails.Length > 0 && OpenCloseDetails.First().DailyTimePeriod.Start != null)
					return OpenCloseDetails.First().DailyTimePeriod.Start;

				return null;
			}
		}

		/// <summary>
		/// Readonly wrapper for OpenTime property that returns a string in the format of HH:MM
		/// </summary>
		public string OpenTimeString
		{
			get
			{
				if (OpenTime == null)
					return null;

				// OpenTime's date part is dropped; only the hour and minute are formatted through
				// the resource format string.
				return OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? CloseTime
		{
			get
			{
				if (OpenCloseDetails != null && OpenCloseDetails.Length > 0 && OpenCloseDetails.First().DailyTimePeriod.End != null)
					return OpenCloseDetails.First().DailyTimePeriod.End;

				return null;
			}
		}

		/// <summary>
		/// Readonly wrapper for CloseTime property that returns a string in the format of HH:MM
		/// </summary>
		public string CloseTimeString
		{
			get
			{
				if (CloseTime == null)
					return null;

				return CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public IEnumerable<DateTime?> TimeWindowOpenTimes
		{
			get
			{
				// Returns null, not an empty sequence, when there are no service windows. The
				// Select is lazy, so it reads the array when enumerated, and its items can be null
				// where a window has no start.
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 0)
					return ServiceWindowDetails.Select(detail => detail.DailyTimePeriod.Start);

				return null;
			}
		}

		public IEnumerable<DateTime?> TimeWindowCloseTimes
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 0)
					return ServiceWindowDetails.Select(detail => detail.DailyTimePeriod.End);

				return null;
			}
		}

		public DateTime? TimeWindow1OpenTime
		{
			get
			{
				// The first service window, or null when the array is missing, empty, or the
				// window has no start.
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 0 && ServiceWindowDetails.First().DailyTimePeriod.Start != null)
					return ServiceWindowDetails.First().DailyTimePeriod.Start;

				return null;
			}
		}

		/// <summary>
		/// Readonly wrapper for TimeWindow1OpenTime property that returns a string in the format of HH:MM
		/// </summary>
		public string TimeWindow1OpenTimeString
		{
			get
			{
				if (TimeWindow1OpenTime == null)
					return null;

				return TimeWindow1OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? TimeWindow1CloseTime
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 0 && ServiceWindowDetails.First().DailyTimePeriod.End != null)
					return ServiceWindowDetails.First().DailyTimePeriod.End;

				return null;
			}
		}

		/// <summary>
		/// Readonly wrapper for TimeWindow1CloseTime property that returns a string in the format of HH:MM
		/// </summary>
		public string TimeWindow1CloseTimeString
		{
			get
			{
				if (TimeWindow1CloseTime == null)
					return null;

				return TimeWindow1CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? TimeWindow2OpenTime
		{
			get
			{
				// Length must exceed one before index 1 is read; with one window only, both
				// TimeWindow2 properties return null.
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 1 && ServiceWindowDetails[1].DailyTimePeriod.Start != null)
					return ServiceWindowDetails[1].DailyTimePeriod.Start;

				return null;
			}
		}

		/// <summary>
		/// Readonly wrapper for TimeWindow2OpenTime property that returns a string in the format of HH:MM
		/// </summary>
		public string TimeWindow2OpenTimeString
		{
			get
			{
				if (TimeWindow2OpenTime == null)
					return null;

				return TimeWindow2OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? TimeWindow2CloseTime
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 1 && ServiceWindowDetails[1].DailyTimePeriod.End != null)
					return ServiceWindowDetails[1].DailyTimePeriod.End;

				return null;
			}
		}

		/// <summary>
		/// Readonly wrapper for TimeWindow2CloseTime property that returns a string in the format of HH:MM
		/// </summary>
		public string TimeWindow2CloseTimeString
		{
			get
			{
				if (TimeWindow2CloseTime == null)
					return null;

				return TimeWindow2CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public ClientOrderType ClientType
		{
			get
			{
				// Delivery, Pickup and DeliveryAndPickup all map to Simple. Any OrderType value
				// not listed in this switch reaches the exception below.
				switch (Type)
				{
					case OrderType.Delivery:
					case OrderType.Pickup:
					case OrderType.DeliveryAndPickup:
						return ClientOrderType.Simple;

					case OrderType.Transfer:
						return ClientOrderType.Transfer;

					case OrderType.None:
						return ClientOrderType.None;
				}

				throw new NotImplementedException();
			}
		}

		public string LocalizedOrderType
		{
			get
			{
				return Type.ToLocalizedString();
			}
		}

		public string LocalizedLineItemPreference
		{
			get
			{
				return LineItemPreference.ToLocalizedString();
			}
		}

		public Quantities PrimaryTaskIncreaseQuantities
		{
			get
			{
				// With no primary task a new, empty Quantities object is returned, so callers
				// always get an object.
				return PrimaryTask == null ? new Quantities() : PrimaryTask.IncreaseQuantities;
			}
		}

		public string PrimaryTaskQuantityInputQuality
		{
			get
			{
				return PrimaryTask == null ? string.Empty : PrimaryTask.QuantityInputQuality.ToLocalizedString();
			}
		}
		public string PrimaryTaskQuantityInputTime
		{
			get
			{
				// The four time strings below differ only in which member of the display group
				// they format. All four return an empty string when there is no primary task.
				return PrimaryTaskQuantityInputTimestampDisplayGroup == null ? string.Empty : PrimaryTaskQuantityInputTimestampDisplayGroup.RegionTime.ToString();
			}
		}

		public string PrimaryTaskQuantityInputDateTime
		{
			get
			{
				return PrimaryTaskQuantityInputTimestampDisplayGroup == null ? string.Empty : PrimaryTaskQuantityInputTimestampDisplayGroup.RegionDateTime.ToString();
			}
		}

		public string PrimaryTaskQuantityInputTimeLocal
		{
			get
			{
				return PrimaryTaskQuantityInputTimestampDisplayGroup == null ? string.Empty : PrimaryTaskQuantityInputTimestampDisplayGroup.LocalTime.ToString();
			}
		}

		public string PrimaryTaskQuantityInputDateTimeLocal
		{
			get
			{
				return PrimaryTaskQuantityInputTimestampDisplayGroup == null ? string.Empty : PrimaryTaskQuantityInputTimestampDisplayGroup.LocalDateTime.ToString();
			}
		}

		public string PrimaryTaskQuantitiesReasonCodeDescription => PrimaryTask?.QuantitiesReasonCodeDescription;

		public string PrimaryTaskOverQuantitiesReasonCodeDescription => PrimaryTask?.OverQuantitiesReasonCodeDescription;

		public string PrimaryTaskShortQuantitiesReasonCodeDescription => PrimaryTask?.ShortQuantitiesReasonCodeDescription;

		public string PrimaryTaskDamagedQuantitiesReasonCodeDescription => PrimaryTask?.DamagedQuantitiesReasonCodeDescription;

		public EntityComparableList<ProductType> ProductTypeCollection
		{
			get
			{
				var result = new EntityComparableList<ProductType>();
				// A new wrapper and list are built on every read, so changes to the returned list
				// do not reach ProductTypes. A null ProductTypes gives an empty list.
				result.Items = ProductTypes?.ToList() ?? new List<ProductType>();
				return result;
			}
		}

		#endregion Properties

		#region Methods

		public override string ToString()
		{
			// Falls back to the raw BeginDate text when it does not parse, so an unparseable date
			// still appears in the caption as stored.
			string beginDateString = BeginDateValue == null ? BeginDate : BeginDateValue.Value.ToShortDateString();
			return string.Format(ProjectResources.OrderDescriptorCaption, Identifier, beginDateString, PrimaryTask?.Location);
		}

		/// <summary>
		/// Overridden: Evaluates if the given object shares the same server entity key as the current Order.
		/// </summary>
		/// <param name="obj">Object that should be order to test equivalence against.</param>
		/// <returns>True - if keys match. False - any other value.</returns>
		public override bool Equals(object obj)
		{
			var item = obj as Order;

			if (item == null)
			{
				return false;
			}

			// Only EntityKey is compared. Two orders with the same key are equal even if every
			// other field differs, and GetHashCode uses the same key so hashed collections stay
			// consistent.
			return item.EntityKey.Equals(EntityKey);
		}

		public override int GetHashCode()
		{
			return EntityKey.GetHashCode();
		}

		public Order ConvertToClientOrder()
		{
			// A None order reaches the throw, as does anything ClientType does not map to Simple
			// or Transfer.
			switch (ClientType)
			{
				case ClientOrderType.Simple:
					return new SimpleOrder(this);

				case ClientOrderType.Transfer:
					return new TransferOrder(this);
			}

			throw new NotImplementedException();
		}

		// Builds the lower-case search text and caches it until the order's version changes
		public string SearchText(bool includeLocationIds, bool includeOrderClassIds, ICustomLogger logger)
		{
			// The include flags are not part of the cache check. Until Version changes, a later
			// call gets the cached string built with the earlier call's flags.
			if (_searchText == string.Empty || _cachedSearchTextVersion != Version)
			{
				StringBuilder sb = new StringBuilder();
				// Each segment ends in "|", and a null value still adds its separator. For
				// example, Identifier "ORD-7" with no preferred route starts the text as
				// "ord-7||".
				sb.Append(Identifier?.ToLower() + "|");
				sb.Append(PreferredRouteIdentifier?.ToLower() + "|");

				// Each segment has its own try block. A failing segment is logged with its field
				// name and left out, and the rest of the string is still built and cached.
				try
				{
					var filter = string.Join("|", PrimaryTaskRouteIdentifiers);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: PrimaryTaskRouteIdentifiers");
				}

				try
				{
					// Location descriptions are joined in collection order; an empty collection
					// still appends a lone "|".
					var filter = string.Join("|", LocationCollection.Select(l => l.Description));
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationDescriptionText");
				}

				if (includeLocationIds)
				{
					try
					{
						// Location identifiers are included only when the caller asks for them.
						var filter = string.Join("|", LocationCollection.Select(l => l.Identifier));
						sb.Append(filter.ToLower() + "|");
					}
					catch (Exception ex)
					{
						logger.LogError(ex.ToString());
						logger.LogInfo("Field: locationIdentifiersText");
					}
				}

				try
				{
					var filter = string.Join("|", LocationPhoneNumberCollection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationPhoneNumbersText");
				}

				try
				{
					var filter = string.Join("|", LocationAddressLine1Collection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationAddressLine1Text");
				}

				try
				{
					var filter = string.Join("|", LocationAddressLine2Collection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationAddressLine2Text");
				}

				try
				{
					var filter = string.Join("|", LocationPostalCodeCollection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationPostalCodeText");
				}

				try
				{
					var filter = string.Join("|", LocationAdminDivision3Collection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationAdminDivision3Text");
				}

				try
				{
					var filter = string.Join("|", LocationAdminDivision2Collection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationAdminDivision2Text");
				}

				try
				{
					var filter = string.Join("|", LocationAdminDivision1Collection);
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: locationAdminDivision1Text");
				}

				// With more than 95,000 records, there was a major slow down with using something like ".Select(x => (OrderClass ?? new OrderClass { Description = string.Empty }).Description)"
				try
				{
					// With no order class the segment is empty, so the text gets just its "|"
					// separator.
					var filter = OrderClass?.Description ?? string.Empty;
					sb.Append(filter.ToLower() + "|");
				}
				catch (Exception ex)
				{
					logger.LogError(ex.ToString());
					logger.LogInfo("Field: orderClassDescriptionText");
				}

				if (includeOrderClassIds)
				{
					try
					{
						var filter = OrderClass?.Identifier ?? string.Empty;
						sb.Append(filter.ToLower() + "|");
					}
					catch (Exception ex)
					{
						logger.LogError(ex.ToString());
						logger.LogInfo("Field: orderClassIdentifierText");
					}
				}

				// The version is recorded before the text is stored; both are set together, so the
				// next call with the same Version returns this string.
				_cachedSearchTextVersion = Version;
				_searchText = sb.ToString();
			}
			return _searchText;
		}

		#endregion Methods

		#region Private Properties

		private DateTimeDisplayGroup PrimaryTaskQuantityInputTimestampDisplayGroup
		{
			get
			{
				if (PrimaryTask == null)
				{
					return null;
				}

				// Without a location no time zone is passed, so the region-time strings are built
				// from the timestamp with a null zone.
				if (PrimaryTask.Location == null)
				{
					return new DateTimeDisplayGroup(PrimaryTask.QuantityInputTimestamp, null, null);
				}
				else
				{
					return new DateTimeDisplayGroup(PrimaryTask.QuantityInputTimestamp, PrimaryTask.Location.TimeZone, null);
				}
			}
		}

		#endregion Private Properties

		#region IDepotContextAwareEntity

		public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
		{
			// Builds a server filter expression of the form Session.Depot.EntityKey ==
			// depotContextEntityKey. The property path is a string, so renaming that server-side
			// path breaks the filter without a compile error.
			return new EqualToExpression() { Left = new PropertyExpression() { Name = "Session.Depot.EntityKey" }, Right = new ValueExpression() { Value = depotContextEntityKey } };
		}

		#endregion IDepotContextAwareEntity

		#region Public Shortcuts

		/// <summary>
		/// An enumeration indicating the entry method used to create or edit the Order.
		/// Cast to this type when the property is consumed in C# code.
		/// </summary>
		[DataMember]
		public EntryMethod EntryMethod
		{
			get
			{
				EntryMethod entryMethod;
				// The enum is kept as a string in EntryMethod_EntryMethod. If parsing fails,
				// TryParse leaves the enum's default value, so a bad or empty string reads back as
				// that default and not as an error.
				Enum.TryParse(EntryMethod_EntryMethod, out entryMethod);
				return entryMethod;
			}
			set
			{
				// Stores the enum member's name, which the getter parses back.
				EntryMethod_EntryMethod = value.ToString();
			}
		}

		[DataMember]
		public MobileQuantityItemSource Source
		{
			get
			{
				MobileQuantityItemSource source;
				// Same string-backed pattern as EntryMethod: an unparseable stored value reads as
				// the enum's default.
				Enum.TryParse(MobileQuantityItemSource_Source, out source);
				return source;
			}
			set
			{
				MobileQuantityItemSource_Source = value.ToString();
			}
		}

		[DataMember]
		public SessionMode SessionMode
		{
			get
			{
				SessionMode sessionMode;
				// Stored as a string in SessionMode_SessionMode. Session and Mode both read
				// through this property, so a bad stored value shows up there as the default mode.
				Enum.TryParse(SessionMode_SessionMode, out sessionMode);
				return sessionMode;
			}
			set
			{
				SessionMode_SessionMode = value.ToString();
			}
		}

		#endregion

		#region IEntityTypeAttributesAware

		/// <summary>
		/// Static settings shared by every order for entity metadata: titles, icons and functional
		/// group from resources, permissions and import options on, caching off, smart search on.
		/// </summary>
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
		{
			TitlePlural = ProjectResources.OrderEntityTitlePlural,
			TitleSingular = ProjectResources.OrderEntityTitleSingular,
			IconImageSmall = ProjectResources.OrderIconImageSmall,
			ImportIconImage = ProjectResources.OrderImportIconImage,
			FunctionalGroup = EntityFunctionalGroup.Orders,
			HasPermissions = true,
			HasImportOptions = true,
			IsCacheable = false,
			IsSmartSearchable = true,
		};

		#endregion

		#region Validation Rules

		/// <summary>
		/// Special instructions are capped at 500 characters.
		/// </summary>
		public static StringValidationRule SpecialInstructionsValidator = new StringValidationRule()
		{
			MaxLength = 500
		};

		/// <summary>
		/// The three route identifier rules are all optional; the IdentifierValidationRule checks
		/// still apply when a value is given.
		/// </summary>
		public static IdentifierValidationRule PreferredRouteIdentifierValidator = new IdentifierValidationRule() { Required = false };
		public static IdentifierValidationRule WrappedPreferredRouteIdentifierValidator = new IdentifierValidationRule() { Required = false };
		public static IdentifierValidationRule PreferredRouteIdentifierOverrideValidator = new IdentifierValidationRule() { Required = false };

		/// <summary>
		/// Both stop sequence rules accept the range 0 to 999999999 inclusive, under their own
		/// resource titles.
		/// </summary>
		public static IntegerValidationRule StopSequenceNumberValidator = new IntegerValidationRule()
		{
			MinValue = 0,
			MaxValue = 999999999,
			ValidatedProperty = ProjectResources.StopSequenceNumberTitle,
		};

		public static IntegerValidationRule StopPlannedSequenceNumberValidator = new IntegerValidationRule()
		{
			MinValue = 0,
			MaxValue = 999999999,
			ValidatedProperty = ProjectResources.StopPlannedSequenceNumberTitle,
		};

		public static IntegerValidationRule PriorityOverrideValidator = new IntegerValidationRule()
		{
			MinValue = 0,
			MaxValue = 10,  // From OrderProcessor.cs comments in XFR this value is 0-10 inclusive
            ValidatedProperty = ProjectResources.PriorityOverrideTitle,
		};

		/// <summary>
		/// TakenBy is capped at 255 characters.
		/// </summary>
		public static StringValidationRule TakenByValidator = new StringValidationRule()
		{
			MaxLength = 255
		};

		// Orders can be created with empty Begin Dates within the "Orders.Details" service and "Orders.ImportOrder" service.
		// These services will give the Order a reasonable Begin Date based on the "StartTime"
		public static ShortDateValidationRule BeginDateValueValidator = new ShortDateValidationRule()
		{
			Required = true,
			ValidatedProperty = ProjectResources.BeginDateTitle,
		};

		// Empty end dates are acceptable due to actual workflows in other reputable systems with real end-users.
		// Also, if value is supplied and passes all tests the value is converted to a constant format for client & server analysis.
		public static ShortDateValidationRule EndDateValueValidator = new ShortDateValidationRule()
		{
			Required = false,
			AllowNullValue = true,
			ValidatedProperty = ProjectResources.EndDateTitle,
		};

		/// <summary>
		/// A managed-by user is required; the setter above stores key 0 when it is cleared.
		/// </summary>
		public static RequiredValidationRule ManagedByUserValidator = new RequiredValidationRule()
		{
			Required = true,
			ValidatedProperty = ProjectResources.ManagedByTitle,
		};

		/// <summary>
		/// The quantity rules for delivery and pickup differences, percentage differences and
		/// planned quantities, sizes 1 to 3, all use default settings.
		/// </summary>
		public static QuantitiesValidationRule DeliveryQuantitiesDifferenceSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule DeliveryQuantitiesDifferenceSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule DeliveryQuantitiesDifferenceSize3Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule DeliveryQuantitiesPercentageDifferenceSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule DeliveryQuantitiesPercentageDifferenceSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule DeliveryQuantitiesPercentageDifferenceSize3Validator = new QuantitiesValidationRule();

		public static QuantitiesValidationRule PlannedDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PlannedDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PlannedDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

		public static QuantitiesValidationRule PickupQuantitiesDifferenceSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PickupQuantitiesDifferenceSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PickupQuantitiesDifferenceSize3Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PickupQuantitiesPercentageDifferenceSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PickupQuantitiesPercentageDifferenceSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PickupQuantitiesPercentageDifferenceSize3Validator = new QuantitiesValidationRule();

		public static QuantitiesValidationRule PlannedPickupQuantitiesSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PlannedPickupQuantitiesSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule PlannedPickupQuantitiesSize3Validator = new QuantitiesValidationRule();

		/// <summary>
		/// The session description uses the default description rule.
		/// </summary>
		public static DescriptionValidationRule SessionDescriptionValidator = new DescriptionValidationRule();

		/// <summary>
		/// Each restrictiveness size is validated as a double with precision 6.
		/// </summary>
		public static DoubleValidationRule RestrictivenessSize1Validator = new DoubleValidationRule() { Precision = 6 };
		public static DoubleValidationRule RestrictivenessSize2Validator = new DoubleValidationRule() { Precision = 6 };
		public static DoubleValidationRule RestrictivenessSize3Validator = new DoubleValidationRule() { Precision = 6 };

		#endregion Validation Rules
	}
}
