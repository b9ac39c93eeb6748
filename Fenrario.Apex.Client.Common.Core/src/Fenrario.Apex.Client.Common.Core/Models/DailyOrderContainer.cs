/*
 * Presents one row of daily routing data, which is either a stop on a route or a group of
 * unassigned orders, through a single flat set of properties, so callers never branch on the
 * wrapped type themselves. A constructor stores the source object in the inherited Item and copies
 * its location, route identifier and custom properties into the base; the parameterless
 * constructor leaves all of these unset. Almost every getter then re-inspects Item on each read
 * with an as cast or a pattern switch, forwards to the matching member of ServiceableStop, Stop or
 * UnassignedOrderGroup, and otherwise falls back to null, zero, false, None or a fresh empty
 * dictionary. Nothing is cached, so each value reflects the wrapped object at the moment it is
 * read. Sized quantity totals are paired with a data quality that the private QualityForSize
 * helper derives from a serviceable stop's departure time.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Derives from OrderContainer, whose Item, Location, RouteId and CustomProperties members are
    /// assigned here but declared elsewhere. Item is expected to hold a Stop, possibly a
    /// ServiceableStop, or an UnassignedOrderGroup. Any other object, or null, sends every lookup
    /// below to its fallback branch.
    /// </summary>
    public class DailyOrderContainer : OrderContainer
    {
        /// <summary>
        /// Wraps a routed stop. stop must not be null, because reading stop.Location dereferences
        /// it and throws NullReferenceException.
        /// </summary>
        public DailyOrderContainer(Stop stop)
        {
            Item = stop;
            Location = stop.Location;
            // The null-conditional access lets a stop with no Route produce a null RouteId instead
            // of throwing.
            RouteId = stop.Route?.Identifier;
            CustomProperties = stop.CustomProperties;
        }

        /// <summary>
        /// Wraps a group of unassigned orders. The group must not be null, for the same reason as
        /// in the stop constructor.
        /// </summary>
        public DailyOrderContainer(UnassignedOrderGroup unassignedOrderGroup)
        {
            Item = unassignedOrderGroup;
            Location = unassignedOrderGroup.Location;
            // Every unassigned group gets this same fixed route identifier. WrappedRouteIdentifier
            // also passes an explicit type flag, so it does not depend on this string alone.
            RouteId = "U";
            CustomProperties = unassignedOrderGroup.CustomProperties;
        }

        /// <summary>
        /// Leaves Item null. Until Item is set through the base, each property returns its
        /// fallback: null, 0, false, NetworkHazmatTypeFlags.None, an empty
        /// PreferredRouteIdentifierWrapper, or a new empty dictionary.
        /// </summary>
        public DailyOrderContainer()
        {
        }


        public Dictionary<string, object> ServiceLocationCustomProperties
        {
            get
            {
                // ServiceableStop is tested before UnassignedOrderGroup. A Stop that is not a
                // ServiceableStop therefore falls through both tests.
                var serviceStop = Item as ServiceableStop;
                if (serviceStop != null)
                {
                    return serviceStop.ServiceLocationCustomProperties;
                }

                var unassignedOrder = Item as UnassignedOrderGroup;
                if (unassignedOrder != null)
                {
                    return unassignedOrder.ServiceLocationCustomProperties;
                }

                // A new empty dictionary is built on every call, so entries a caller adds to it
                // are never stored on the wrapped item, and two reads return different instances.
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Only a ServiceableStop contributes here. An unassigned group yields an empty dictionary
        /// even though it has custom properties; those are exposed through
        /// UnassignedOrderGroupCustomProperties instead.
        /// </summary>
        public Dictionary<string, object> ServiceableStopCustomProperties
        {
            get
            {
                var serviceableStop = Item as ServiceableStop;
                if (serviceableStop != null)
                {
                    return serviceableStop.CustomProperties;
                }
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Counterpart of ServiceableStopCustomProperties: only an UnassignedOrderGroup
        /// contributes, and any stop yields a new empty dictionary.
        /// </summary>
        public Dictionary<string, object> UnassignedOrderGroupCustomProperties
        {
            get
            {
                var unassignedOrderGroup = Item as UnassignedOrderGroup;
                if (unassignedOrderGroup != null)
                {
                    return unassignedOrderGroup.CustomProperties;
                }
                return new Dictionary<string, object>();
            }
        }

        public DailyOrderContainerRouteIdentifierWrapper WrappedRouteIdentifier
        {
            // A new wrapper is built on every read from the current RouteId and a type test. An
            // unassigned group gives ("U", true), a stop on a route with identifier R gives (R,
            // false), and a stop without a route gives (null, false).
            get { return new DailyOrderContainerRouteIdentifierWrapper(RouteId, Item is UnassignedOrderGroup); }
        }

        /// <summary>
        /// Parses the raw BeginDate string with DateTime.TryParse, which follows the current
        /// culture's formats. A null or empty string, or text such as "abc", makes TryParse return
        /// false, so the property yields null instead of throwing. The string is parsed again on
        /// every read.
        /// </summary>
        public DateTime? BeginDateValue
        {
            get
            {
                DateTime beginDate;
                if( DateTime.TryParse(BeginDate, out beginDate))
                {
                    return beginDate;
                }

                return null;
            }
        }

        /// <summary>
        /// Parsed independently of BeginDateValue, so either one can be null while the other has a
        /// value.
        /// </summary>
        public DateTime? EndDateValue
        {
            get
            {
                DateTime endDate;
                if( DateTime.TryParse(EndDate, out endDate))
                {
                    return endDate;
                }

                return null;
            }
        }

        public TimeSpan? TotalServiceTime
        {
            get
            {
                // Switch cases are tried in order, so a ServiceableStop takes the first branch. A
                // Stop that is not a ServiceableStop matches no case and gets null, and so does a
                // null Item, because type patterns never match null.
                switch(Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.TotalServiceTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TotalServiceTime;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Returns 0 rather than null when the item is neither kind. Through this value alone, a
        /// caller cannot tell "no orders" apart from "no item".
        /// </summary>
        public int NumberOfOrders
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.NumberOfOrders;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.NumberOfOrders;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Unlike the restriction and priority wrappers further down, the fallback is a new empty
        /// PreferredRouteIdentifierWrapper rather than null, so this property does not return null.
        /// </summary>
        public PreferredRouteIdentifierWrapper WrappedPreferredRouteIdentifier
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.WrappedPreferredRouteIdentifier;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.WrappedPreferredRouteIdentifier;
                    default:
                        return new PreferredRouteIdentifierWrapper();

                }
            }
        }

        public String OpenTimeString
        {
            get
            {
                // Maps to differently named members: OpenTime on a stop and OpenTimeString on an
                // unassigned group. The string is passed through with no parsing or formatting.
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.OpenTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.OpenTimeString;
                    default:
                        return null;
                }
            }
        }

        public String CloseTimeString
        {
            get
            {
                // Same mapping as OpenTimeString, using CloseTime on a stop and CloseTimeString on
                // a group.
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.CloseTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.CloseTimeString;
                    default:
                        return null;
                }
            }
        }

        public String TimeWindow1OpenTimeString
        {
            get
            {
                // The four time-window getters share one shape. The ServiceableStop members lack
                // the String suffix, the UnassignedOrderGroup members carry it, and any other item
                // yields null.
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.TimeWindow1OpenTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TimeWindow1OpenTimeString;
                    default:
                        return null;
                }
            }
        }

        public String TimeWindow2OpenTimeString
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.TimeWindow2OpenTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TimeWindow2OpenTimeString;
                    default:
                        return null;
                }
            }
        }

        public String TimeWindow1CloseTimeString
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.TimeWindow1CloseTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TimeWindow1CloseTimeString;
                    default:
                        return null;
                }
            }
        }

        public String TimeWindow2CloseTimeString
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.TimeWindow2CloseTime;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TimeWindow2CloseTimeString;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// For an unassigned group this reads DisplayCoordinate rather than a stop coordinate, so
        /// the two kinds of item take their position from differently named members. The Location
        /// copied in the constructors is a separate value from this one.
        /// </summary>
        public Coordinate StopCoordinate
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.StopCoordinate;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.DisplayCoordinate;
                    default:
                        return null;
                }
            }
        }

        public bool HasCoordinateOverride
        {
            get
            {
                switch (Item)
                {
                    // Tests Stop rather than ServiceableStop, so any Stop reports its own override
                    // flag. Only items of neither kind get false.
                    case Stop stop:
                        return stop.HasCoordinateOverride;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.HasCoordinateOverride;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Falls back to null, unlike WrappedPreferredRouteIdentifier, so callers must check for
        /// null before using the wrapper.
        /// </summary>
        public EquipmentTypeRestrictionWrapper WrappedEquipmentTypeRestrictions
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.WrappedEquipmentTypeRestrictions;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.WrappedEquipmentTypeRestrictions;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Falls back to null in the same way as WrappedEquipmentTypeRestrictions.
        /// </summary>
        public WorkerRestrictionWrapper WrappedWorkerRestrictions
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.WrappedWorkerRestrictions;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.WrappedWorkerRestrictions;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Falls back to 0 when the item is neither kind, in the same way as NumberOfOrders.
        /// </summary>
        public int MaxUrgency
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.MaxUrgency;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.MaxUrgency;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Falls back to null rather than to an empty wrapper.
        /// </summary>
        public PriorityWrapper WrappedPriority
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.WrappedPriority;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.WrappedPriority;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Selectors and UploadSelectors both read same-named members on either type and pass the
        /// strings through unchanged.
        /// </summary>
        public string Selectors
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.Selectors;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.Selectors;
                    default:
                        return null;
                }
            }
        }

        public string UploadSelectors
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.UploadSelectors;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.UploadSelectors;
                    default:
                        return null;
                }
            }
        }

        public string StandardInstructions
        {
            get
            {
                switch (Item)
                {
                    // Accepts any Stop, not only a ServiceableStop. For a group it reads
                    // LocationStandardInstructions, whereas SpecialInstructions reads a different
                    // group member.
                    case Stop stop:
                        return stop.StandardInstructions;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.LocationStandardInstructions;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Null means either that the item is neither kind or that the wrapped item itself has no
        /// value.
        /// </summary>
        public double? NetRevenue
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.NetRevenue;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.NetRevenue;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Only a Stop has these delivered totals. An unassigned group yields null, and that null
        /// makes all three TotalDeliveryQuantitiesSize getters return null as well.
        /// </summary>
        public Quantities TotalDeliveryQuantities
        {
            get
            {
                var stop = Item as Stop;
                if (stop != null)
                {
                    return stop.StopTotalDeliveryQuantities;
                }
                return null;
            }
        }

        /// <summary>
        /// Reads TotalDeliveryQuantities twice, once for the null check and once for Size1, and
        /// each read repeats the type test. The size is paired with QualityForSize: a
        /// ServiceableStop with a DepartureTime carries that time's quality, and anything else
        /// carries DataQuality.NotSet.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize1
        {
            get
            {
                if (TotalDeliveryQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalDeliveryQuantities.Size1, QualityForSize());
            }
        }

        /// <summary>
        /// Same pairing as Size1, applied to Size2.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize2
        {
            get
            {
                if (TotalDeliveryQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalDeliveryQuantities.Size2, QualityForSize());
            }
        }

        /// <summary>
        /// Same pairing as Size1, applied to Size3.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize3
        {
            get
            {
                if (TotalDeliveryQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalDeliveryQuantities.Size3, QualityForSize());
            }
        }

        /// <summary>
        /// Pickup counterpart of TotalDeliveryQuantities: Stop only, and null for an unassigned
        /// group.
        /// </summary>
        public Quantities TotalPickupQuantities
        {
            get
            {
                var stop = Item as Stop;
                if (stop != null)
                {
                    return stop.StopTotalPickupQuantities;
                }
                return null;
            }
        }

        /// <summary>
        /// Pickup sizes take their quality from the departure time through QualityForSize, exactly
        /// as the delivery sizes do.
        /// </summary>
        public QualityPairedSize TotalPickupQuantitiesSize1
        {
            get
            {
                if (TotalPickupQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPickupQuantities.Size1, QualityForSize());
            }
        }

        public QualityPairedSize TotalPickupQuantitiesSize2
        {
            get
            {
                if (TotalPickupQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPickupQuantities.Size2, QualityForSize());
            }
        }

        public QualityPairedSize TotalPickupQuantitiesSize3
        {
            get
            {
                if (TotalPickupQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPickupQuantities.Size3, QualityForSize());
            }
        }

        /// <summary>
        /// Planned totals, unlike the delivered totals above, also cover unassigned groups. A Stop
        /// gives StopTotalPlannedDeliveryQuantities, while a group gives its plain
        /// TotalDeliveryQuantities. For a group, this container's TotalDeliveryQuantities is
        /// therefore null while this property may hold a value.
        /// </summary>
        public Quantities TotalPlannedDeliveryQuantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopTotalPlannedDeliveryQuantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TotalDeliveryQuantities;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// For an unassigned group the cast inside QualityForSize fails, so these planned sizes are
        /// paired with DataQuality.NotSet.
        /// </summary>
        public QualityPairedSize TotalPlannedDeliveryQuantitiesSize1
        {
            get
            {
                if (TotalPlannedDeliveryQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPlannedDeliveryQuantities.Size1, QualityForSize());
            }
        }

        public QualityPairedSize TotalPlannedDeliveryQuantitiesSize2
        {
            get
            {
                if (TotalPlannedDeliveryQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPlannedDeliveryQuantities.Size2, QualityForSize());
            }
        }

        public QualityPairedSize TotalPlannedDeliveryQuantitiesSize3
        {
            get
            {
                if (TotalPlannedDeliveryQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPlannedDeliveryQuantities.Size3, QualityForSize());
            }
        }

        /// <summary>
        /// Pickup counterpart of TotalPlannedDeliveryQuantities: a Stop's
        /// StopTotalPlannedPickupQuantities, or a group's TotalPickupQuantities.
        /// </summary>
        public Quantities TotalPlannedPickupQuantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopTotalPlannedPickupQuantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.TotalPickupQuantities;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// The pickup planned size getters repeat the null check and quality pairing of the
        /// delivery planned sizes.
        /// </summary>
        public QualityPairedSize TotalPlannedPickupQuantitiesSize1
        {
            get
            {
                if (TotalPlannedPickupQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPlannedPickupQuantities.Size1, QualityForSize());
            }
        }

        public QualityPairedSize TotalPlannedPickupQuantitiesSize2
        {
            get
            {
                if (TotalPlannedPickupQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPlannedPickupQuantities.Size2, QualityForSize());
            }
        }

        public QualityPairedSize TotalPlannedPickupQuantitiesSize3
        {
            get
            {
                if (TotalPlannedPickupQuantities == null)
                {
                    return null;
                }
                return new QualityPairedSize(TotalPlannedPickupQuantities.Size3, QualityForSize());
            }
        }

        /// <summary>
        /// The six category getters all follow this mapping. A Stop member carries a Stop prefix,
        /// the group member has the same name without it, and any other item gives null. Unlike the
        /// size totals, these are not paired with a data quality.
        /// </summary>
        public Quantities PlannedTotalDeliveryCategory1Quantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopPlannedTotalDeliveryCategory1Quantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.PlannedTotalDeliveryCategory1Quantities;
                    default:
                        return null;
                }
            }
        }

        public Quantities PlannedTotalDeliveryCategory2Quantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopPlannedTotalDeliveryCategory2Quantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.PlannedTotalDeliveryCategory2Quantities;
                    default:
                        return null;
                }
            }
        }

        public Quantities PlannedTotalDeliveryCategory3Quantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopPlannedTotalDeliveryCategory3Quantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.PlannedTotalDeliveryCategory3Quantities;
                    default:
                        return null;
                }
            }
        }

        public Quantities PlannedTotalPickupCategory1Quantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopPlannedTotalPickupCategory1Quantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.PlannedTotalPickupCategory1Quantities;
                    default:
                        return null;
                }
            }
        }

        public Quantities PlannedTotalPickupCategory2Quantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopPlannedTotalPickupCategory2Quantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.PlannedTotalPickupCategory2Quantities;
                    default:
                        return null;
                }
            }
        }

        public Quantities PlannedTotalPickupCategory3Quantities
        {
            get
            {
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopPlannedTotalPickupCategory3Quantities;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.PlannedTotalPickupCategory3Quantities;
                    default:
                        return null;
                }
            }
        }

        public string SpecialInstructions
        {
            get
            {
                // For a group this reads OrderSpecialInstructionsString. A Stop that is not a
                // ServiceableStop gets null here, even though StandardInstructions accepts any
                // Stop.
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.SpecialInstructions;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.OrderSpecialInstructionsString;
                    default:
                        return null;
                }
            }
        }

        public AlertFlagDisplayList DisplayAlertsFlags
        {
            get
            {
                // Alert flags come only from a Stop; a group or a missing item yields null.
                var stop = Item as Stop;
                if (stop != null)
                {
                    return stop.DisplayAlertsFlags;
                }
                return null;
            }
        }

        public Account Account
        {
            get
            {
                // Account is read only from a Stop, so an unassigned group always reports null
                // here.
                var stop = Item as Stop;
                if (stop != null)
                {
                    return stop.Account;
                }
                return null;
            }
        }

        public LocationCategory LocationCategory
        {
            get
            {
                // The null-conditional operator only guards a failed cast. When Item is a
                // ServiceableStop, both ServiceableStopValue and its ServiceLocation must be
                // non-null, or the read throws NullReferenceException. The same holds for
                // ServiceTimeType and TimeWindowType below.
                var stop = Item as ServiceableStop;
                return stop?.ServiceableStopValue.ServiceLocation.LocationCategory;
            }
        }

        public ServiceTimeType ServiceTimeType
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.ServiceableStopValue.ServiceLocation.ServiceTimeType;
            }
        }

        public TimeWindowType TimeWindowType
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.ServiceableStopValue.ServiceLocation.TimeWindowType;
            }
        }

        public string LocalizedTimeWindowImportance
        {
            get
            {
                // This value is read from ServiceableStopValue directly, not from its service
                // location, so only ServiceableStopValue needs to be non-null.
                var stop = Item as ServiceableStop;
                return stop?.ServiceableStopValue.LocalizedTimeWindowImportance;
            }
        }

        public string LocalizedGeocodeAccuracy
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.ServiceableStopValue.LocalizedGeocodeAccuracy;
            }
        }

        // Unassigned order only
        public string LocalizedOrderType
        {
            get
            {
                // The as cast yields null for any stop or a missing item, and the null-conditional
                // access turns that into a null result rather than an exception.
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.LocalizedOrderType;
            }
        }

        // Unassigned order only
        public string OrderIdentifiersString
        {
            get
            {
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.OrderIdentifiersString;
            }
        }

        // Unassigned order only
        public EntityComparableList<OrderClass> OrderClassCollection
        {
            get
            {
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.OrderClassCollection;
            }
        }

        // Unassigned order only
        public EntityComparableList<ProductType> ProductTypeCollection
        {
            get
            {
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.ProductTypeCollection;
            }
        }

        // Unassigned order only
        public SessionMode? SessionMode
        {
            get
            {
                // The property is declared nullable so that the null-conditional access can yield
                // null for anything that is not a group.
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.SessionMode;
            }
        }

        // Unassigned order only
        public DailyRoutingSession Session
        {
            get
            {
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.Session;
            }
        }

        public double? TotalFee
        {
            get
            {
                // A Stop is read through StopTotalFee and a group through TotalFee. Any other item
                // yields null.
                switch (Item)
                {
                    case Stop stop:
                        return stop.StopTotalFee;
                    case UnassignedOrderGroup unassignedOrder:
                        return unassignedOrder.TotalFee;
                    default:
                        return null;
                }
            }
        }

        public User ManagedByUser
        {
            get
            {
                // Has no marker comment, but like the properties above it is filled only for an
                // UnassignedOrderGroup.
                var unassignedOrder = Item as UnassignedOrderGroup;
                return unassignedOrder?.ManagedByUser;
            }
        }

        public bool OrdersLocked
        {
            get
            {
                // Casts to Stop but reads ServiceableStopValue, which Stop exposes. The &&
                // short-circuits, so a missing or non-Stop item reports false without touching
                // ServiceableStopValue. For a Stop, ServiceableStopValue must be non-null.
                var stop = Item as Stop;
                return stop != null && stop.ServiceableStopValue.OrdersLocked;
            }
        }

        public int? PlannedSequenceNumber
        {
            get
            {
                var stop = Item as Stop;
                // Null for groups. For a Stop, ServiceableStopValue must be non-null or the read
                // throws.
                return stop?.ServiceableStopValue.PlannedSequenceNumber;
            }
        }

        public int? BuildingDeliverySequence
        {
            get
            {
                // Read as ServiceLocationBuildingDeliverySequence on ServiceableStopValue, with
                // the same non-null requirement as PlannedSequenceNumber.
                var stop = Item as Stop;
                return stop?.ServiceableStopValue.ServiceLocationBuildingDeliverySequence;
            }
        }

        public TimeSpan? TotalPlannedDuration
        {
            get
            {
                // Planned duration and its running data below come from any Stop; groups yield
                // null.
                var stop = Item as Stop;
                return stop?.TotalPlannedDuration;
            }
        }
        public RunningCapacityData TotalPlannedDurationData
        {
            get
            {
                var stop = Item as Stop;
                return stop?.TotalPlannedDurationData;
            }
        }

        public TimeSpan? TotalPlannedVariableServiceTime
        {
            get
            {
                // Read through ServiceableStopValue rather than from the stop itself, so it needs
                // that value to be non-null.
                var stop = Item as Stop;
                return stop?.ServiceableStopValue.TotalPlannedVariableServiceTime;
            }
        }

        public DateTimeDisplayGroup PlannedArrivalTimeDisplayGroup
        {
            get
            {
                // The three planned time display groups accept any Stop; groups and missing items
                // give null.
                var stop = Item as Stop;
                return stop?.PlannedArrivalTimeDisplayGroup;
            }
        }

        public DateTimeDisplayGroup PlannedDepartureTimeDisplayGroup
        {
            get
            {
                var stop = Item as Stop;
                return stop?.PlannedDepartureTimeDisplayGroup;
            }
        }

        public DateTimeDisplayGroup PlannedServiceStartTimeDisplayGroup
        {
            get
            {
                var stop = Item as Stop;
                return stop?.PlannedServiceStartTimeDisplayGroup;
            }
        }
        public TimeSpan? PlannedMissedTimeWindowDurationSummaryValue
        {
            get
            {
                // Reads the duration held on ServiceableStopValue. PlannedMissedTimeWindowDuration
                // below reads the stop's own member instead; the two come from different sources
                // and are not reconciled here.
                var stop = Item as ServiceableStop;
                return stop?.ServiceableStopValue.PlannedMissedTimeWindowDuration;
            }
        }

        public TimeSpan? PlannedMissedTimeWindowDuration
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.PlannedMissedTimeWindowDuration;
            }
        }

        public MissedTimeWindowType? PlannedMissedTimeWindowDurationType
        {
            get
            {
                // Nullable result: null for any item that is not a ServiceableStop.
                var stop = Item as ServiceableStop;
                return stop?.PlannedMissedTimeWindowDurationType;
            }
        }

        public TimeSpan? PlannedTravelTimeTo
        {
            get
            {
                // Planned travel time, distance and distance data accept any Stop.
                var stop = Item as Stop;
                return stop?.PlannedTravelTimeTo;
            }
        }

        public Distance PlannedDistanceTo
        {
            get
            {
                var stop = Item as Stop;
                return stop?.PlannedDistanceTo;
            }
        }

        public RunningCapacityData PlannedDistanceData
        {
            get
            {
                var stop = Item as Stop;
                return stop?.PlannedDistanceData;
            }
        }

        public Quantities PlannedRunningQuantityAfter
        {
            get
            {
                // Requires a ServiceableStop, unlike the planned travel and distance values above,
                // which accept any Stop.
                var stop = Item as ServiceableStop;
                return stop?.PlannedRunningQuantityAfter;
            }
        }

        public int? SequenceNumber
        {
            get
            {
                // Taken from StopSequenceNumber, which is separate from PlannedSequenceNumber and
                // TemplateStopSequenceNumber.
                var stop = Item as Stop;
                return stop?.StopSequenceNumber;
            }
        }

        public TimeSpan? TotalFixedServiceTime
        {
            get
            {
                // The service time breakdowns from here to TotalServiceTimePercentageDifference
                // need a ServiceableStop and return null for groups, even though TotalServiceTime
                // also handles groups.
                var stop= Item as ServiceableStop;
                return stop?.TotalFixedServiceTime;
            }
        }
        public TimeSpan? TotalVariableServiceTime
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.TotalVariableServiceTime;
            }
        }
        public RunningCapacityData TotalDurationData
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.TotalDurationData;
            }
        }
        public double? TotalServiceTimePercentageDifference
        {
            get
            {
                var stop = Item as ServiceableStop;
                return stop?.TotalServiceTimePercentageDifference;
            }
        }
        public TimeSpan? TravelTimeTo
        {
            get
            {
                // Actual travel, arrival, departure, distance and toll values accept any Stop and
                // are null for groups.
                var stop = Item as Stop;
                return stop?.TravelTimeTo;
            }
        }

        public DateTimeDisplayGroup ArrivalTimeDisplayGroup
        {
            get
            {
                var stop = Item as Stop;
                return stop?.ArrivalTimeDisplayGroup;
            }
        }

        public DateTimeDisplayGroup DepartureTimeDisplayGroup
        {
            get
            {
                var stop = Item as Stop;
                return stop?.DepartureTimeDisplayGroup;
            }
        }

        public QualityPairedDistance DistanceTo
        {
            get
            {
                var stop = Item as Stop;
                return stop?.DistanceTo;
            }
        }

        public double? TollCost
        {
            get
            {
                var stop = Item as Stop;
                return stop?.TollCost;
            }
        }
        public double? PlannedTollCost
        {
            get
            {
                var stop = Item as Stop;
                return stop?.PlannedTollCost;
            }
        }

        public int? TemplateStopSequenceNumber
        {
            get
            {
                // Null for groups and missing items, like the other sequence numbers.
                var stop = Item as Stop;
                return stop?.TemplateStopSequenceNumber;
            }
        }

        public Distance DistanceToDifference
        {
            get
            {
                // The distance difference, its running data and the percentage difference all come
                // straight from the Stop; this class computes nothing itself.
                var stop = Item as Stop;
                return stop?.DistanceToDifference;
            }
        }
        public RunningCapacityData DistanceData
        {
            get
            {
                var stop = Item as Stop;
                return stop?.DistanceData;
            }
        }


        public double? DistanceToPercentageDifference
        {
            get
            {
                var stop = Item as Stop;
                return stop?.DistanceToPercentageDifference;
            }
        }

        public DateTimeDisplayGroup ServiceStartTimeDisplayGroup
        {
            get
            {
                // Requires a ServiceableStop, whereas the arrival and departure display groups
                // above accept any Stop.
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.ServiceStartTimeDisplayGroup;
            }
        }

        public double? TotalPlannedFee
        {
            get
            {
                // Read from StopTotalPlannedFee. Unlike TotalFee, this one has no branch for
                // unassigned groups.
                var stop = Item as Stop;
                return stop?.StopTotalPlannedFee;
            }
        }

        public Quantities RunningQuantityAfter
        {
            get
            {
                // Read from StopRunningQuantityAfter on a ServiceableStop only.
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.StopRunningQuantityAfter;
            }
        }

        public QualityPairedSize RunningQuantityAfterSize1
        {
            get
            {
                // These three sizes come already paired from the stop's own members, so their
                // quality is not derived through QualityForSize.
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.StopRunningQuantityAfterSize1;
            }
        }

        public QualityPairedSize RunningQuantityAfterSize2
        {
            get
            {
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.StopRunningQuantityAfterSize2;
            }
        }

        public QualityPairedSize RunningQuantityAfterSize3
        {
            get
            {
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.StopRunningQuantityAfterSize3;
            }
        }
        public RunningCapacityData RemainingSize1Data
        {
            get
            {
                // Remaining capacity data for each size comes only from a ServiceableStop and is
                // null otherwise.
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.RemainingSize1Data;
            }
        }

        public RunningCapacityData RemainingSize2Data
        {
            get
            {
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.RemainingSize2Data;
            }
        }

        public RunningCapacityData RemainingSize3Data
        {
            get
            {
                var serviceableStop = Item as ServiceableStop;
                return serviceableStop?.RemainingSize3Data;
            }
        }

        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get
            {
                // The fallback is the None member rather than null, so callers always receive a
                // value of this type.
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.HazmatTypeFlags;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.HazmatTypeFlags;
                    default:
                        return NetworkHazmatTypeFlags.None;
                }
            }
        }

        /// <summary>
        /// Raw date text that BeginDateValue parses. It is protected, so only this class and its
        /// subclasses read the unparsed string.
        /// </summary>
        protected String BeginDate
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.BeginDate;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.BeginDate;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Raw date text that EndDateValue parses, resolved with the same two-way switch as
        /// BeginDate.
        /// </summary>
        protected String EndDate
        {
            get
            {
                switch (Item)
                {
                    case ServiceableStop serviceableStop:
                        return serviceableStop.EndDate;
                    case UnassignedOrderGroup unassignedOrderGroup:
                        return unassignedOrderGroup.EndDate;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Starts from NotSet and replaces it only when Item is a ServiceableStop with a non-null
        /// DepartureTime. In that case the departure time's Quality is mapped through the
        /// ToQuantityDataQuality extension. An UnassignedOrderGroup, or a ServiceableStop with no
        /// departure time, returns NotSet.
        /// </summary>
        private DataQuality QualityForSize()
        {
            var result = DataQuality.NotSet;
            var serviceableStop = Item as ServiceableStop;
            // The && checks the cast before DepartureTime, so a null or non-serviceable Item is
            // never dereferenced here.
            if (serviceableStop != null && serviceableStop.DepartureTime != null)
            {
                result = serviceableStop.DepartureTime.Quality.ToQuantityDataQuality();
            }
            return result;
        }
    }
}
