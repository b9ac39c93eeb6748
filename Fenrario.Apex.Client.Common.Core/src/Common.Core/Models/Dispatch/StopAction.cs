/*
 * Adds hand-written behaviour to the stop action: a caption, views derived from the flattened
 * order and task data, size/quality pairs for the three quantity sizes, a lazily rebuilt order
 * session, and typed enum properties kept as strings in the generated fields. Size qualities come
 * from the departure time of the attached ServiceableStop. ServiceableStop and Task must therefore
 * be assigned before any derived property that reads them.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class StopAction
    {
        #region Private Fields

        /// <summary>
        /// Cache behind OrderSession. It stays null until a session key exists or a session is
        /// assigned.
        /// </summary>
        private DailyRoutingSession _orderSession;

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // A null or empty OrderIdentifier still yields the caption, formatted with an empty
            // string in place of the identifier.
            return !string.IsNullOrEmpty(OrderIdentifier) ? string.Format(ProjectResources.StopActionDescriptorCaption, OrderIdentifier) : string.Format(ProjectResources.StopActionDescriptorCaption, string.Empty);
        }
        #endregion

        #region Public Properties
        public Coordinate Coordinate => OrderCoordinate;
        /// <summary>
        /// Reads through Task, so Task must be set first.
        /// </summary>
        public bool HasCoordinateOverride => Task.CoordinateOverride!=null;
        /// <summary>
        /// The flag is true only when the identifier has non-whitespace text; for example, " "
        /// gives false.
        /// </summary>
        public PreferredRouteIdentifierWrapper WrappedPreferredRouteIdentifier => new PreferredRouteIdentifierWrapper(OrderPreferredRouteIdentifier, !string.IsNullOrWhiteSpace(OrderPreferredRouteIdentifier));
        /// <summary>
        /// An override on the task wins; otherwise the service location's priority is used. For
        /// example, PriorityOverride 3 gives 3, while null falls back to
        /// ServiceableStop.ServiceLocation.Priority.
        /// </summary>
        public int Priority => Task.PriorityOverride ?? ServiceableStop.ServiceLocation.Priority;
        public bool HasPriorityOverride => Task.PriorityOverride.HasValue;
        public PriorityWrapper WrappedPriority => new PriorityWrapper(Priority, HasPriorityOverride);
        public ServiceableStop ServiceableStop { get; set; }
        public Route Route { get; set; }

        /// <summary>
        /// Each size property returns null when Quantities is null. Otherwise it pairs that size
        /// with the quality from QualityForSize, so ServiceableStop must be set.
        /// </summary>
        public QualityPairedSize QuantitiesSize1
        {
            get
            {
               if (Quantities == null)
                      return null;

                var result = new QualityPairedSize(Quantities.Size1, QualityForSize());

                return result;
            }
        }

        public QualityPairedSize QuantitiesSize2
        {
            get
            {
                if (Quantities == null)
                    return null;

                var result = new QualityPairedSize(Quantities.Size2, QualityForSize());

                return result;
            }
        }

        public QualityPairedSize QuantitiesSize3
        {
            get
            {
                if (Quantities == null)
                    return null;

                var result = new QualityPairedSize(Quantities.Size3, QualityForSize());

                return result;
            }
        }


        /// <summary>
        /// On first read, the getter builds a session from the three flattened session fields if
        /// the key is present, then caches it. Later changes to those fields do not refresh the
        /// cached instance.
        /// </summary>
        public DailyRoutingSession OrderSession
        {
            get
            {
                // lazy loads order session to save keeping it in memory when it won't be needed
                if (_orderSession == null)
                {
                    if (OrderSessionEntityKey != null)
                    {
                        _orderSession = new DailyRoutingSession
                            {
                                EntityKey = (long) OrderSessionEntityKey,
                                StartDate = OrderSessionStartDate,
                                Description = OrderSessionDescription
                            };
                    }
                }

                return _orderSession;
            }
            set
            {
                // Null is ignored, keeping the previous session and flattened fields. A non-null
                // value is copied into the flattened DataMember fields so they match it.
                if (value != null)
                {
                    _orderSession = value;
                    OrderSessionEntityKey = _orderSession.EntityKey;
                    OrderSessionStartDate = _orderSession.StartDate;
                    OrderSessionDescription = _orderSession.Description;
                    RaisePropertyChanged("OrderSession");
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns DataQuality.NotSet when the stop has no departure time; otherwise it maps the
        /// departure time's quality. ServiceableStop itself must be non-null.
        /// </summary>
        private DataQuality QualityForSize()
        {
            var quantityDataQuality = DataQuality.NotSet;
            if (ServiceableStop.DepartureTime != null)
                {
                    quantityDataQuality = ServiceableStop.DepartureTime.Quality.ToQuantityDataQuality();
                }
            return quantityDataQuality;
        }

        #endregion

        #region Project specific DataMembers

        /// <summary>
        /// Typed views over the generated string fields. The getter parses the stored name; a
        /// missing or unparsable value yields the enum's zero value because TryParse's result is
        /// ignored. The setter stores value.ToString(), so a round trip keeps the name.
        /// </summary>
        [DataMember]
        public OrderType OrderType
        {
            get
            {
                OrderType result;
                Enum.TryParse(OrderType_OrderType, out result);
                return result;
            }
            set { OrderType_OrderType = value.ToString(); }
        }

        [DataMember]
        public StopActionType Type
        {
            get
            {
                StopActionType result;
                Enum.TryParse(StopActionType_Type, out result);
                return result;
            }
            set { StopActionType_Type = value.ToString(); }
        }

        [DataMember]
        public EntryMethod OrderEntryMethod
        {
            get
            {
                EntryMethod result;
                Enum.TryParse(EntryMethod_OrderEntryMethod, out result);
                return result;
            }
            set { EntryMethod_OrderEntryMethod = value.ToString(); }
        }
        [DataMember]
        public LineItemTypeDefault OrderLineItemPreference
        {
            get
            {
                LineItemTypeDefault result;
                Enum.TryParse(LineItemTypeDefault_OrderLineItemPreference, out result);
                return result;
            }
            set { LineItemTypeDefault_OrderLineItemPreference = value.ToString(); }
        }

        /// <summary>
        /// For a flags value, ToString writes comma-separated names, which TryParse reads back into
        /// the combined flags.
        /// </summary>
        [DataMember]
        public NetworkHazmatTypeFlags OrderHazmatTypeFlags
        {
            get
            {
                NetworkHazmatTypeFlags result;
                Enum.TryParse(NetworkHazmatTypeFlags_OrderHazmatTypeFlags, out result);
                return result;
            }
            set { NetworkHazmatTypeFlags_OrderHazmatTypeFlags = value.ToString(); }
        }
        
        [DataMember]
        public OrderState OrderState
        {
            get
            {
                OrderState result;
                Enum.TryParse(OrderState_OrderState, out result);
                return result;
            }
            set { OrderState_OrderState = value.ToString(); }
        }
        #endregion
    }
}
