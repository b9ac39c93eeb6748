/*
 * Holds a route's planned, projected and actual figures (missed-window and stop counts, times,
 * quantities, distances, fees) together with its region, session, territory, router and device
 * references and its state strings, all as serializable properties of the partial Route class.
 * Each property is a plain pass-through: the getter returns a backing member and the setter stores
 * the given value unchanged, with no validation, conversion or recalculation. Because every
 * property carries [DataMember] with no Name or Order, the data contract serializer uses the
 * property name as the member name, so renaming one changes the serialized shape. Setting one
 * value never updates another, so properties can be set in any order, and callers must keep
 * related figures such as totals, parts and differences consistent themselves.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Base.Measurement;
    using Fenrario.Base.SystemExtensions;
    using Fenrario.Base.Temporal;

    public partial class Route : RegionBasedAggregateRootEntity, IMappablePath
    {

        /// <summary>
        /// The planned counts of missed open and close times are nullable, so null and 0 are
        /// different values and null reads back as null, not 0. With the lifted + operator, Early 2
        /// plus Late null gives null, so a caller adding the pair must check HasValue first.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfMissedOpenCloseEarly
        {
            get
            {
                return this.PlannedNumberOfMissedOpenCloseEarlyField;
            }
            set
            {
                this.PlannedNumberOfMissedOpenCloseEarlyField = value;
            }
        }

        /// <summary>
        /// Stored separately from the Early count with no shared total; setting this one leaves
        /// PlannedNumberOfMissedOpenCloseEarly as it was.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfMissedOpenCloseLate
        {
            get
            {
                return this.PlannedNumberOfMissedOpenCloseLateField;
            }
            set
            {
                this.PlannedNumberOfMissedOpenCloseLateField = value;
            }
        }

        /// <summary>
        /// Nothing ties this planned count to the Early and Late counts below: storing 5 here with
        /// Early 1 and Late 1 is accepted as is, so a caller that changes one count must set the
        /// others too. Negative values are accepted as well, since no lower bound is checked.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfMissedServiceWindows
        {
            get
            {
                return this.PlannedNumberOfMissedServiceWindowsField;
            }
            set
            {
                this.PlannedNumberOfMissedServiceWindowsField = value;
            }
        }

        /// <summary>
        /// Early portion of the planned missed windows; independent of the total above and of the
        /// Late count.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfMissedServiceWindowsEarly
        {
            get
            {
                return this.PlannedNumberOfMissedServiceWindowsEarlyField;
            }
            set
            {
                this.PlannedNumberOfMissedServiceWindowsEarlyField = value;
            }
        }

        /// <summary>
        /// Late counterpart of the property above; each of the three planned missed-window counts
        /// can be null on its own.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfMissedServiceWindowsLate
        {
            get
            {
                return this.PlannedNumberOfMissedServiceWindowsLateField;
            }
            set
            {
                this.PlannedNumberOfMissedServiceWindowsLateField = value;
            }
        }

        /// <summary>
        /// The planned non-serviceable and serviceable stop counts are held apart and are not
        /// derived from Stops, so replacing the Stops array changes neither count.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfNonServiceableStops
        {
            get
            {
                return this.PlannedNumberOfNonServiceableStopsField;
            }
            set
            {
                this.PlannedNumberOfNonServiceableStopsField = value;
            }
        }

        /// <summary>
        /// Because the count is stored, not computed, it can disagree with the stops present, for
        /// example 4 here alongside an empty Stops array.
        /// </summary>
        [DataMember]
        public Nullable<int> PlannedNumberOfServiceableStops
        {
            get
            {
                return this.PlannedNumberOfServiceableStopsField;
            }
            set
            {
                this.PlannedNumberOfServiceableStopsField = value;
            }
        }

        /// <summary>
        /// Nullable, unlike PostRouteTime below, so null here means no planned value is held, which
        /// differs from TimeSpan.Zero. Negative spans are stored as given because the setter has no
        /// range check.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> PlannedPostRouteTime
        {
            get
            {
                return this.PlannedPostRouteTimeField;
            }
            set
            {
                this.PlannedPostRouteTimeField = value;
            }
        }

        /// <summary>
        /// Planned counterpart of PreRouteTime; setting either never updates the other, so the two
        /// may differ freely.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> PlannedPreRouteTime
        {
            get
            {
                return this.PlannedPreRouteTimeField;
            }
            set
            {
                this.PlannedPreRouteTimeField = value;
            }
        }

        /// <summary>
        /// The getter returns exactly the value last stored and substitutes no default of its own;
        /// PlannedRunningQuantityAfterOrigin is not copied into RunningQuantityAfterOrigin.
        /// </summary>
        [DataMember]
        public Quantities PlannedRunningQuantityAfterOrigin
        {
            get
            {
                return this.PlannedRunningQuantityAfterOriginField;
            }
            set
            {
                this.PlannedRunningQuantityAfterOriginField = value;
            }
        }

        /// <summary>
        /// The setter keeps the DateTime as passed, including its Kind, with no conversion between
        /// local and UTC time; null clears the planned start. This value is independent of
        /// StartTime, which has a different type.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> PlannedStartTime
        {
            get
            {
                return this.PlannedStartTimeField;
            }
            set
            {
                this.PlannedStartTimeField = value;
            }
        }

        /// <summary>
        /// The three delivery category totals are held in separate members and are not summed into
        /// TotalPlannedDeliveryQuantities; setting category 1 leaves that total and the other
        /// categories unchanged.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalDeliveryCategory1Quantities
        {
            get
            {
                return this.PlannedTotalDeliveryCategory1QuantitiesField;
            }
            set
            {
                this.PlannedTotalDeliveryCategory1QuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities PlannedTotalDeliveryCategory2Quantities
        {
            get
            {
                return this.PlannedTotalDeliveryCategory2QuantitiesField;
            }
            set
            {
                this.PlannedTotalDeliveryCategory2QuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities PlannedTotalDeliveryCategory3Quantities
        {
            get
            {
                return this.PlannedTotalDeliveryCategory3QuantitiesField;
            }
            set
            {
                this.PlannedTotalDeliveryCategory3QuantitiesField = value;
            }
        }

        /// <summary>
        /// The pickup category totals mirror the delivery ones above and are likewise not rolled
        /// into TotalPlannedPickupQuantities.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalPickupCategory1Quantities
        {
            get
            {
                return this.PlannedTotalPickupCategory1QuantitiesField;
            }
            set
            {
                this.PlannedTotalPickupCategory1QuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities PlannedTotalPickupCategory2Quantities
        {
            get
            {
                return this.PlannedTotalPickupCategory2QuantitiesField;
            }
            set
            {
                this.PlannedTotalPickupCategory2QuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities PlannedTotalPickupCategory3Quantities
        {
            get
            {
                return this.PlannedTotalPickupCategory3QuantitiesField;
            }
            set
            {
                this.PlannedTotalPickupCategory3QuantitiesField = value;
            }
        }

        /// <summary>
        /// Nullable planned travel time to the destination; it is not folded into
        /// TotalPlannedTravelTime, which is set on its own.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> PlannedTravelTimeToDestination
        {
            get
            {
                return this.PlannedTravelTimeToDestinationField;
            }
            set
            {
                this.PlannedTravelTimeToDestinationField = value;
            }
        }

        /// <summary>
        /// Stored by plain assignment; no cost is recomputed here when planned distances or times
        /// change.
        /// </summary>
        [DataMember]
        public RouteCosts PlannedTrueOptimalCosts
        {
            get
            {
                return this.PlannedTrueOptimalCostsField;
            }
            set
            {
                this.PlannedTrueOptimalCostsField = value;
            }
        }

        /// <summary>
        /// Non-nullable, so unlike PlannedPostRouteTime there is no HasValue to tell an absent time
        /// from a stored one; it is never filled from the planned value.
        /// </summary>
        [DataMember]
        public TimeSpan PostRouteTime
        {
            get
            {
                return this.PostRouteTimeField;
            }
            set
            {
                this.PostRouteTimeField = value;
            }
        }

        /// <summary>
        /// Nullable delay after the start, with null distinct from TimeSpan.Zero; nothing here adds
        /// it to StartTime or TotalTime.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> PostStartDelay
        {
            get
            {
                return this.PostStartDelayField;
            }
            set
            {
                this.PostStartDelayField = value;
            }
        }

        /// <summary>
        /// Actual pre-route time, non-nullable, and independent of both PlannedPreRouteTime and
        /// PreStartDelay.
        /// </summary>
        [DataMember]
        public TimeSpan PreRouteTime
        {
            get
            {
                return this.PreRouteTimeField;
            }
            set
            {
                this.PreRouteTimeField = value;
            }
        }

        /// <summary>
        /// Nullable like PostStartDelay; the two delays are stored apart and never combined here.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> PreStartDelay
        {
            get
            {
                return this.PreStartDelayField;
            }
            set
            {
                this.PreStartDelayField = value;
            }
        }

        /// <summary>
        /// Nothing compares this TimeSpan with TotalTime, so a route whose TotalTime exceeds it is
        /// accepted without any flag or state string changing.
        /// </summary>
        [DataMember]
        public TimeSpan PreferredRuntime
        {
            get
            {
                return this.PreferredRuntimeField;
            }
            set
            {
                this.PreferredRuntimeField = value;
            }
        }

        /// <summary>
        /// Null means no profit figure is held, while 0.0 is a stored value. It is not derived from
        /// TotalFee or the cost properties, and NaN or infinity pass through the setter unchanged.
        /// </summary>
        [DataMember]
        public Nullable<double> Profit
        {
            get
            {
                return this.ProfitField;
            }
            set
            {
                this.ProfitField = value;
            }
        }

        /// <summary>
        /// The projected missed-window counts are plain ints, unlike the planned ones, so they can
        /// never read back as null. A total of 5 with Early 1 and Late 1 is accepted, since nothing
        /// checks that the parts add up.
        /// </summary>
        [DataMember]
        public int ProjectedNumberOfMissedServiceWindows
        {
            get
            {
                return this.ProjectedNumberOfMissedServiceWindowsField;
            }
            set
            {
                this.ProjectedNumberOfMissedServiceWindowsField = value;
            }
        }

        /// <summary>
        /// Early share of the projected count; it is neither added to nor subtracted from the total
        /// by this code.
        /// </summary>
        [DataMember]
        public int ProjectedNumberOfMissedServiceWindowsEarly
        {
            get
            {
                return this.ProjectedNumberOfMissedServiceWindowsEarlyField;
            }
            set
            {
                this.ProjectedNumberOfMissedServiceWindowsEarlyField = value;
            }
        }

        [DataMember]
        public int ProjectedNumberOfMissedServiceWindowsLate
        {
            get
            {
                return this.ProjectedNumberOfMissedServiceWindowsLateField;
            }
            set
            {
                this.ProjectedNumberOfMissedServiceWindowsLateField = value;
            }
        }

        /// <summary>
        /// Plain flag; setting it true triggers nothing here, such as a change to RouteState_State
        /// or RouteStatus_Status.
        /// </summary>
        [DataMember]
        public bool Published
        {
            get
            {
                return this.PublishedField;
            }
            set
            {
                this.PublishedField = value;
            }
        }

        /// <summary>
        /// Non-nullable key; it is not checked against RegionIdentifier or RegionDescription, so
        /// all three can be set independently.
        /// </summary>
        [DataMember]
        public long RegionDeletedEntityKey
        {
            get
            {
                return this.RegionDeletedEntityKeyField;
            }
            set
            {
                this.RegionDeletedEntityKeyField = value;
            }
        }

        /// <summary>
        /// Region description text stored as given; null and empty strings are both accepted.
        /// </summary>
        [DataMember]
        public string RegionDescription
        {
            get
            {
                return this.RegionDescriptionField;
            }
            set
            {
                this.RegionDescriptionField = value;
            }
        }

        /// <summary>
        /// No trimming, case change or format check is applied to the identifier.
        /// </summary>
        [DataMember]
        public string RegionIdentifier
        {
            get
            {
                return this.RegionIdentifierField;
            }
            set
            {
                this.RegionIdentifierField = value;
            }
        }

        /// <summary>
        /// Nullable key where null means no resource-events link is held, which is different from a
        /// key of 0.
        /// </summary>
        [DataMember]
        public Nullable<long> ResourceEventsEntityKey
        {
            get
            {
                return this.ResourceEventsEntityKeyField;
            }
            set
            {
                this.ResourceEventsEntityKeyField = value;
            }
        }

        /// <summary>
        /// Alert flags are held as one string rather than a flags enum, so no parsing happens; any
        /// text, including null, is stored and returned unchanged.
        /// </summary>
        [DataMember]
        public string RouteAlertFlags_Alerts
        {
            get
            {
                return this.RouteAlertFlags_AlertsField;
            }
            set
            {
                this.RouteAlertFlags_AlertsField = value;
            }
        }

        /// <summary>
        /// Each autonomous-dispatch value is an independent string: setting the overall
        /// RouteAutonomousDispatchState_AutonomousDispatchState changes none of the assign-orders,
        /// reassign-stops or resequence states, and none of those changes it.
        /// </summary>
        [DataMember]
        public string RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersState
        {
            get
            {
                return this.RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersStateField;
            }
            set
            {
                this.RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersStateField = value;
            }
        }

        [DataMember]
        public string RouteAutonomousDispatchState_AutonomousDispatchReassignStopsState
        {
            get
            {
                return this.RouteAutonomousDispatchState_AutonomousDispatchReassignStopsStateField;
            }
            set
            {
                this.RouteAutonomousDispatchState_AutonomousDispatchReassignStopsStateField = value;
            }
        }

        [DataMember]
        public string RouteAutonomousDispatchState_AutonomousDispatchResequenceState
        {
            get
            {
                return this.RouteAutonomousDispatchState_AutonomousDispatchResequenceStateField;
            }
            set
            {
                this.RouteAutonomousDispatchState_AutonomousDispatchResequenceStateField = value;
            }
        }

        /// <summary>
        /// Overall dispatch state text, stored as given and never derived from the three sub-states
        /// above.
        /// </summary>
        [DataMember]
        public string RouteAutonomousDispatchState_AutonomousDispatchState
        {
            get
            {
                return this.RouteAutonomousDispatchState_AutonomousDispatchStateField;
            }
            set
            {
                this.RouteAutonomousDispatchState_AutonomousDispatchStateField = value;
            }
        }

        /// <summary>
        /// Broken constraints are kept as text; whether the string names zero, one or many
        /// constraints is not checked here.
        /// </summary>
        [DataMember]
        public string RouteConstraintFlags_BrokenConstraints
        {
            get
            {
                return this.RouteConstraintFlags_BrokenConstraintsField;
            }
            set
            {
                this.RouteConstraintFlags_BrokenConstraintsField = value;
            }
        }

        /// <summary>
        /// Creation method as a string; because the setter has no guard, it can be changed at any
        /// time after the route is built.
        /// </summary>
        [DataMember]
        public string RouteCreationMethod_CreationMethod
        {
            get
            {
                return this.RouteCreationMethod_CreationMethodField;
            }
            set
            {
                this.RouteCreationMethod_CreationMethodField = value;
            }
        }

        /// <summary>
        /// Phase, state and status are three separate strings; changing RoutePhase_Phase leaves
        /// RouteState_State and RouteStatus_Status unchanged.
        /// </summary>
        [DataMember]
        public string RoutePhase_Phase
        {
            get
            {
                return this.RoutePhase_PhaseField;
            }
            set
            {
                this.RoutePhase_PhaseField = value;
            }
        }

        [DataMember]
        public string RouteState_State
        {
            get
            {
                return this.RouteState_StateField;
            }
            set
            {
                this.RouteState_StateField = value;
            }
        }

        /// <summary>
        /// Status text is stored as given, so a misspelled value is accepted the same as a
        /// recognised one.
        /// </summary>
        [DataMember]
        public string RouteStatus_Status
        {
            get
            {
                return this.RouteStatus_StatusField;
            }
            set
            {
                this.RouteStatus_StatusField = value;
            }
        }

        /// <summary>
        /// Tender state string, independent of the RouteTenders array; emptying that array leaves
        /// this value as it was.
        /// </summary>
        [DataMember]
        public string RouteTenderState_TenderState
        {
            get
            {
                return this.RouteTenderState_TenderStateField;
            }
            set
            {
                this.RouteTenderState_TenderStateField = value;
            }
        }

        /// <summary>
        /// Both null and zero-length arrays are accepted; no element is checked.
        /// </summary>
        [DataMember]
        public RouteTender[] RouteTenders
        {
            get
            {
                // Returns the same array instance each time, not a copy, so writes to its elements
                // change this route's tenders without the setter running.
                return this.RouteTendersField;
            }
            set
            {
                this.RouteTendersField = value;
            }
        }

        /// <summary>
        /// Non-nullable router key; RouterName is stored separately and is not looked up from this
        /// key.
        /// </summary>
        [DataMember]
        public long RouterEntityKey
        {
            get
            {
                return this.RouterEntityKeyField;
            }
            set
            {
                this.RouterEntityKeyField = value;
            }
        }

        /// <summary>
        /// Name value exactly as set; nothing fills it from RouterEntityKey.
        /// </summary>
        [DataMember]
        public PersonName RouterName
        {
            get
            {
                return this.RouterNameField;
            }
            set
            {
                this.RouterNameField = value;
            }
        }

        /// <summary>
        /// The session date is a string, so no date parsing or format check happens; text that is
        /// not a valid date is accepted, and sorting such values compares text, not dates.
        /// </summary>
        [DataMember]
        public string RoutingSessionDate
        {
            get
            {
                return this.RoutingSessionDateField;
            }
            set
            {
                this.RoutingSessionDateField = value;
            }
        }

        /// <summary>
        /// Nullable depot key for the routing session; null is distinct from 0.
        /// </summary>
        [DataMember]
        public Nullable<long> RoutingSessionDepotEntityKey
        {
            get
            {
                return this.RoutingSessionDepotEntityKeyField;
            }
            set
            {
                this.RoutingSessionDepotEntityKeyField = value;
            }
        }

        [DataMember]
        public string RoutingSessionDescription
        {
            get
            {
                return this.RoutingSessionDescriptionField;
            }
            set
            {
                this.RoutingSessionDescriptionField = value;
            }
        }

        /// <summary>
        /// Non-nullable session key; changing it does not touch RoutingSessionIsDeleted or
        /// RoutingSessionDescription.
        /// </summary>
        [DataMember]
        public long RoutingSessionEntityKey
        {
            get
            {
                return this.RoutingSessionEntityKeyField;
            }
            set
            {
                this.RoutingSessionEntityKeyField = value;
            }
        }

        /// <summary>
        /// Plain deleted flag for the session; setting it does not clear the session key or
        /// description.
        /// </summary>
        [DataMember]
        public bool RoutingSessionIsDeleted
        {
            get
            {
                return this.RoutingSessionIsDeletedField;
            }
            set
            {
                this.RoutingSessionIsDeletedField = value;
            }
        }

        /// <summary>
        /// Actual running quantity after origin; it is not copied from
        /// PlannedRunningQuantityAfterOrigin, so the two diverge unless both are set.
        /// </summary>
        [DataMember]
        public Quantities RunningQuantityAfterOrigin
        {
            get
            {
                return this.RunningQuantityAfterOriginField;
            }
            set
            {
                this.RunningQuantityAfterOriginField = value;
            }
        }

        /// <summary>
        /// Session mode as text; any value, including null, is stored unchanged.
        /// </summary>
        [DataMember]
        public string SessionMode_RoutingSessionMode
        {
            get
            {
                return this.SessionMode_RoutingSessionModeField;
            }
            set
            {
                this.SessionMode_RoutingSessionModeField = value;
            }
        }

        /// <summary>
        /// Plain bool with no side effects in these accessors.
        /// </summary>
        [DataMember]
        public bool ShouldTreatAsTemplateOverride
        {
            get
            {
                return this.ShouldTreatAsTemplateOverrideField;
            }
            set
            {
                this.ShouldTreatAsTemplateOverrideField = value;
            }
        }

        /// <summary>
        /// A QualityPairedDateTime rather than a DateTime like PlannedStartTime; setting it does
        /// not recompute StartTimeDifference or StartTimePercentageDifference.
        /// </summary>
        [DataMember]
        public QualityPairedDateTime StartTime
        {
            get
            {
                return this.StartTimeField;
            }
            set
            {
                this.StartTimeField = value;
            }
        }

        /// <summary>
        /// Stored, not calculated from StartTime and PlannedStartTime: if it holds 10 minutes and
        /// both start times are later made equal, it still reads 10 minutes until a caller sets it
        /// again.
        /// </summary>
        [DataMember]
        public TimeSpan StartTimeDifference
        {
            get
            {
                return this.StartTimeDifferenceField;
            }
            set
            {
                this.StartTimeDifferenceField = value;
            }
        }

        /// <summary>
        /// Stored double with no range check; nothing here divides or scales it, so whether it
        /// holds a fraction or a whole percentage is left to the caller.
        /// </summary>
        [DataMember]
        public double StartTimePercentageDifference
        {
            get
            {
                return this.StartTimePercentageDifferenceField;
            }
            set
            {
                this.StartTimePercentageDifferenceField = value;
            }
        }

        /// <summary>
        /// Returns the stored array instance, so changing an element alters this route's stops
        /// without calling the setter; the planned stop counts are not updated either way.
        /// </summary>
        [DataMember]
        public Stop[] Stops
        {
            get
            {
                return this.StopsField;
            }
            set
            {
                // The reference passed in is kept, so a caller that later writes into its own
                // array also changes this route's stops.
                this.StopsField = value;
            }
        }

        /// <summary>
        /// Plain bool; setting it changes no other member.
        /// </summary>
        [DataMember]
        public bool TeamSplit
        {
            get
            {
                return this.TeamSplitField;
            }
            set
            {
                this.TeamSplitField = value;
            }
        }

        /// <summary>
        /// Nullable device key beside a separate identifier string; setting one neither sets nor
        /// clears the other.
        /// </summary>
        [DataMember]
        public Nullable<long> TelematicsDeviceEntityKey
        {
            get
            {
                return this.TelematicsDeviceEntityKeyField;
            }
            set
            {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }

        [DataMember]
        public string TelematicsDeviceIdentifier
        {
            get
            {
                return this.TelematicsDeviceIdentifierField;
            }
            set
            {
                this.TelematicsDeviceIdentifierField = value;
            }
        }

        /// <summary>
        /// Territory description, key and identifier are three independent members; a null
        /// TerritoryEntityKey does not blank the description or identifier.
        /// </summary>
        [DataMember]
        public string TerritoryDescription
        {
            get
            {
                return this.TerritoryDescriptionField;
            }
            set
            {
                this.TerritoryDescriptionField = value;
            }
        }

        [DataMember]
        public Nullable<long> TerritoryEntityKey
        {
            get
            {
                return this.TerritoryEntityKeyField;
            }
            set
            {
                this.TerritoryEntityKeyField = value;
            }
        }

        [DataMember]
        public string TerritoryIdentifier
        {
            get
            {
                return this.TerritoryIdentifierField;
            }
            set
            {
                this.TerritoryIdentifierField = value;
            }
        }

        /// <summary>
        /// Not the sum of TotalPaidBreakTime and TotalUnpaidBreakTime: paid 15 minutes and unpaid
        /// 30 minutes leave this at whatever was last stored.
        /// </summary>
        [DataMember]
        public TimeSpan TotalBreakTime
        {
            get
            {
                return this.TotalBreakTimeField;
            }
            set
            {
                this.TotalBreakTimeField = value;
            }
        }

        /// <summary>
        /// Damaged, over and short delivery quantities sit beside TotalDeliveryQuantities and are
        /// neither subtracted from nor added to it here.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryDamagedQuantities
        {
            get
            {
                return this.TotalDeliveryDamagedQuantitiesField;
            }
            set
            {
                this.TotalDeliveryDamagedQuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities TotalDeliveryOverQuantities
        {
            get
            {
                return this.TotalDeliveryOverQuantitiesField;
            }
            set
            {
                this.TotalDeliveryOverQuantitiesField = value;
            }
        }

        /// <summary>
        /// Actual delivery total, independent of TotalPlannedDeliveryQuantities.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryQuantities
        {
            get
            {
                return this.TotalDeliveryQuantitiesField;
            }
            set
            {
                this.TotalDeliveryQuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities TotalDeliveryShortQuantities
        {
            get
            {
                return this.TotalDeliveryShortQuantitiesField;
            }
            set
            {
                this.TotalDeliveryShortQuantitiesField = value;
            }
        }

        /// <summary>
        /// Non-nullable actual depot service time, while its planned counterpart
        /// TotalPlannedDepotServiceTime is nullable.
        /// </summary>
        [DataMember]
        public TimeSpan TotalDepotServiceTime
        {
            get
            {
                return this.TotalDepotServiceTimeField;
            }
            set
            {
                this.TotalDepotServiceTimeField = value;
            }
        }

        /// <summary>
        /// Nullable destination-depot fee, while TotalOriginDepotFee is a non-nullable double;
        /// TotalFee is not computed from the two here.
        /// </summary>
        [DataMember]
        public Nullable<double> TotalDestinationDepotFee
        {
            get
            {
                return this.TotalDestinationDepotFeeField;
            }
            set
            {
                this.TotalDestinationDepotFeeField = value;
            }
        }

        /// <summary>
        /// TotalDistance, TotalDistanceByGps and TotalDistanceByOdometer are three stored
        /// distances; none is chosen from or copied into the others.
        /// </summary>
        [DataMember]
        public Distance TotalDistance
        {
            get
            {
                return this.TotalDistanceField;
            }
            set
            {
                this.TotalDistanceField = value;
            }
        }

        [DataMember]
        public Distance TotalDistanceByGps
        {
            get
            {
                return this.TotalDistanceByGpsField;
            }
            set
            {
                this.TotalDistanceByGpsField = value;
            }
        }

        [DataMember]
        public Distance TotalDistanceByOdometer
        {
            get
            {
                return this.TotalDistanceByOdometerField;
            }
            set
            {
                this.TotalDistanceByOdometerField = value;
            }
        }

        /// <summary>
        /// Stored, not computed: changing TotalDistance or TotalPlannedDistance leaves this at its
        /// old value until a caller sets it again.
        /// </summary>
        [DataMember]
        public Distance TotalDistanceDifference
        {
            get
            {
                return this.TotalDistanceDifferenceField;
            }
            set
            {
                this.TotalDistanceDifferenceField = value;
            }
        }

        /// <summary>
        /// The setter accepts negatives, NaN and infinities, so a ratio a caller computes by
        /// dividing doubles with a zero planned distance is stored here as NaN or infinity.
        /// </summary>
        [DataMember]
        public double TotalDistancePercentageDifference
        {
            get
            {
                return this.TotalDistancePercentageDifferenceField;
            }
            set
            {
                this.TotalDistancePercentageDifferenceField = value;
            }
        }

        /// <summary>
        /// Engine idle and run times are nullable, with null meaning no reading rather than zero;
        /// TotalStopEngineIdleTime is a separate member and is not summed into this.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalEngineIdleTime
        {
            get
            {
                return this.TotalEngineIdleTimeField;
            }
            set
            {
                this.TotalEngineIdleTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalEngineRunTime
        {
            get
            {
                return this.TotalEngineRunTimeField;
            }
            set
            {
                this.TotalEngineRunTimeField = value;
            }
        }

        /// <summary>
        /// Unlike TotalPlannedFee this fee cannot be null, and it is not computed from the origin
        /// and destination depot fees.
        /// </summary>
        [DataMember]
        public double TotalFee
        {
            get
            {
                return this.TotalFeeField;
            }
            set
            {
                this.TotalFeeField = value;
            }
        }

        /// <summary>
        /// Nullable actual fixed service time; it is not added into TotalServiceTime here.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalFixedServiceTime
        {
            get
            {
                return this.TotalFixedServiceTimeField;
            }
            set
            {
                this.TotalFixedServiceTimeField = value;
            }
        }

        /// <summary>
        /// Fuel used, stored as given with no unit conversion in this property.
        /// </summary>
        [DataMember]
        public LiquidVolume TotalFuelUsed
        {
            get
            {
                return this.TotalFuelUsedField;
            }
            set
            {
                this.TotalFuelUsedField = value;
            }
        }

        /// <summary>
        /// Layover total, independent of TotalPaidLayoverTime and TotalUnpaidLayoverTime.
        /// </summary>
        [DataMember]
        public TimeSpan TotalLayoverTime
        {
            get
            {
                return this.TotalLayoverTimeField;
            }
            set
            {
                this.TotalLayoverTimeField = value;
            }
        }

        /// <summary>
        /// Plain int count; not derived from Stops and not bounded below.
        /// </summary>
        [DataMember]
        public int TotalNumberOfExceptions
        {
            get
            {
                return this.TotalNumberOfExceptionsField;
            }
            set
            {
                this.TotalNumberOfExceptionsField = value;
            }
        }

        [DataMember]
        public double TotalOriginDepotFee
        {
            get
            {
                return this.TotalOriginDepotFeeField;
            }
            set
            {
                this.TotalOriginDepotFeeField = value;
            }
        }

        /// <summary>
        /// Paid break time is stored apart from TotalBreakTime and TotalUnpaidBreakTime, and
        /// setting it adjusts neither.
        /// </summary>
        [DataMember]
        public TimeSpan TotalPaidBreakTime
        {
            get
            {
                return this.TotalPaidBreakTimeField;
            }
            set
            {
                this.TotalPaidBreakTimeField = value;
            }
        }

        [DataMember]
        public TimeSpan TotalPaidLayoverTime
        {
            get
            {
                return this.TotalPaidLayoverTimeField;
            }
            set
            {
                this.TotalPaidLayoverTimeField = value;
            }
        }

        /// <summary>
        /// TotalPaidTime and TotalUnpaidTime need not add up to TotalTime: 8 hours paid and 1 hour
        /// unpaid are accepted alongside a TotalTime of 10 hours.
        /// </summary>
        [DataMember]
        public TimeSpan TotalPaidTime
        {
            get
            {
                return this.TotalPaidTimeField;
            }
            set
            {
                this.TotalPaidTimeField = value;
            }
        }

        /// <summary>
        /// Damaged, over and short pickup quantities sit beside TotalPickupQuantities without
        /// adjusting it.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupDamagedQuantities
        {
            get
            {
                return this.TotalPickupDamagedQuantitiesField;
            }
            set
            {
                this.TotalPickupDamagedQuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities TotalPickupOverQuantities
        {
            get
            {
                return this.TotalPickupOverQuantitiesField;
            }
            set
            {
                this.TotalPickupOverQuantitiesField = value;
            }
        }

        /// <summary>
        /// Actual pickup total, independent of TotalPlannedPickupQuantities and the planned pickup
        /// categories.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupQuantities
        {
            get
            {
                return this.TotalPickupQuantitiesField;
            }
            set
            {
                this.TotalPickupQuantitiesField = value;
            }
        }

        [DataMember]
        public Quantities TotalPickupShortQuantities
        {
            get
            {
                return this.TotalPickupShortQuantitiesField;
            }
            set
            {
                this.TotalPickupShortQuantitiesField = value;
            }
        }

        /// <summary>
        /// Most planned time and fee totals from here on are nullable, whereas their actual
        /// counterparts are plain TimeSpan or double values; a null planned value means none is
        /// stored.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalPlannedBreakTime
        {
            get
            {
                return this.TotalPlannedBreakTimeField;
            }
            set
            {
                this.TotalPlannedBreakTimeField = value;
            }
        }

        /// <summary>
        /// Business-optimal distance and time are stored separately; setting the distance does not
        /// set TotalPlannedBusinessOptimalTime.
        /// </summary>
        [DataMember]
        public Distance TotalPlannedBusinessOptimalDistance
        {
            get
            {
                return this.TotalPlannedBusinessOptimalDistanceField;
            }
            set
            {
                this.TotalPlannedBusinessOptimalDistanceField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedBusinessOptimalTime
        {
            get
            {
                return this.TotalPlannedBusinessOptimalTimeField;
            }
            set
            {
                this.TotalPlannedBusinessOptimalTimeField = value;
            }
        }

        /// <summary>
        /// Planned delivery total, not summed from the three PlannedTotalDeliveryCategory
        /// quantities.
        /// </summary>
        [DataMember]
        public Quantities TotalPlannedDeliveryQuantities
        {
            get
            {
                return this.TotalPlannedDeliveryQuantitiesField;
            }
            set
            {
                this.TotalPlannedDeliveryQuantitiesField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedDepotServiceTime
        {
            get
            {
                return this.TotalPlannedDepotServiceTimeField;
            }
            set
            {
                this.TotalPlannedDepotServiceTimeField = value;
            }
        }

        [DataMember]
        public Nullable<double> TotalPlannedDestinationDepotFee
        {
            get
            {
                return this.TotalPlannedDestinationDepotFeeField;
            }
            set
            {
                this.TotalPlannedDestinationDepotFeeField = value;
            }
        }

        /// <summary>
        /// Kept apart from the true-optimal and business-optimal planned distances; none is derived
        /// from another.
        /// </summary>
        [DataMember]
        public Distance TotalPlannedDistance
        {
            get
            {
                return this.TotalPlannedDistanceField;
            }
            set
            {
                this.TotalPlannedDistanceField = value;
            }
        }

        /// <summary>
        /// Not the sum of TotalPlannedOriginDepotFee and TotalPlannedDestinationDepotFee, either of
        /// which may be null on its own.
        /// </summary>
        [DataMember]
        public Nullable<double> TotalPlannedFee
        {
            get
            {
                return this.TotalPlannedFeeField;
            }
            set
            {
                this.TotalPlannedFeeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedFixedServiceTime
        {
            get
            {
                return this.TotalPlannedFixedServiceTimeField;
            }
            set
            {
                this.TotalPlannedFixedServiceTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedLayoverTime
        {
            get
            {
                return this.TotalPlannedLayoverTimeField;
            }
            set
            {
                this.TotalPlannedLayoverTimeField = value;
            }
        }

        [DataMember]
        public Nullable<double> TotalPlannedOriginDepotFee
        {
            get
            {
                return this.TotalPlannedOriginDepotFeeField;
            }
            set
            {
                this.TotalPlannedOriginDepotFeeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedPaidBreakTime
        {
            get
            {
                return this.TotalPlannedPaidBreakTimeField;
            }
            set
            {
                this.TotalPlannedPaidBreakTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedPaidLayoverTime
        {
            get
            {
                return this.TotalPlannedPaidLayoverTimeField;
            }
            set
            {
                this.TotalPlannedPaidLayoverTimeField = value;
            }
        }

        [DataMember]
        public Quantities TotalPlannedPickupQuantities
        {
            get
            {
                return this.TotalPlannedPickupQuantitiesField;
            }
            set
            {
                this.TotalPlannedPickupQuantitiesField = value;
            }
        }

        /// <summary>
        /// Not the sum of the fixed and variable planned service times: fixed 10 minutes and
        /// variable 5 minutes may sit beside a null total.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalPlannedServiceTime
        {
            get
            {
                return this.TotalPlannedServiceTimeField;
            }
            set
            {
                this.TotalPlannedServiceTimeField = value;
            }
        }

        /// <summary>
        /// Nothing here adds the planned travel, service, wait, break and layover times into this
        /// total, so any of them can change without it.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalPlannedTime
        {
            get
            {
                return this.TotalPlannedTimeField;
            }
            set
            {
                this.TotalPlannedTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedTravelTime
        {
            get
            {
                return this.TotalPlannedTravelTimeField;
            }
            set
            {
                this.TotalPlannedTravelTimeField = value;
            }
        }

        /// <summary>
        /// True-optimal distance and TotalPlannedTrueOptimalTime are set independently, and neither
        /// updates PlannedTrueOptimalCosts.
        /// </summary>
        [DataMember]
        public Distance TotalPlannedTrueOptimalDistance
        {
            get
            {
                return this.TotalPlannedTrueOptimalDistanceField;
            }
            set
            {
                this.TotalPlannedTrueOptimalDistanceField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedTrueOptimalTime
        {
            get
            {
                return this.TotalPlannedTrueOptimalTimeField;
            }
            set
            {
                this.TotalPlannedTrueOptimalTimeField = value;
            }
        }

        /// <summary>
        /// Planned unpaid break and layover times are each nullable and are not checked against
        /// their paid counterparts or TotalPlannedBreakTime.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalPlannedUnpaidBreakTime
        {
            get
            {
                return this.TotalPlannedUnpaidBreakTimeField;
            }
            set
            {
                this.TotalPlannedUnpaidBreakTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedUnpaidLayoverTime
        {
            get
            {
                return this.TotalPlannedUnpaidLayoverTimeField;
            }
            set
            {
                this.TotalPlannedUnpaidLayoverTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalPlannedVariableServiceTime
        {
            get
            {
                return this.TotalPlannedVariableServiceTimeField;
            }
            set
            {
                this.TotalPlannedVariableServiceTimeField = value;
            }
        }

        /// <summary>
        /// Planned wait time, where null is distinct from TimeSpan.Zero.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalPlannedWaitTime
        {
            get
            {
                return this.TotalPlannedWaitTimeField;
            }
            set
            {
                this.TotalPlannedWaitTimeField = value;
            }
        }

        /// <summary>
        /// Actual service time is non-nullable, while its planned counterpart can be null.
        /// </summary>
        [DataMember]
        public TimeSpan TotalServiceTime
        {
            get
            {
                return this.TotalServiceTimeField;
            }
            set
            {
                this.TotalServiceTimeField = value;
            }
        }

        /// <summary>
        /// Nullable stop delay total; it is not derived from the Stops array.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TotalStopDelayTime
        {
            get
            {
                return this.TotalStopDelayTimeField;
            }
            set
            {
                this.TotalStopDelayTimeField = value;
            }
        }

        [DataMember]
        public Nullable<TimeSpan> TotalStopEngineIdleTime
        {
            get
            {
                return this.TotalStopEngineIdleTimeField;
            }
            set
            {
                this.TotalStopEngineIdleTimeField = value;
            }
        }

        /// <summary>
        /// Stored, not summed from the travel, service, break or layover times; setting those
        /// leaves it unchanged.
        /// </summary>
        [DataMember]
        public TimeSpan TotalTime
        {
            get
            {
                return this.TotalTimeField;
            }
            set
            {
                this.TotalTimeField = value;
            }
        }

        [DataMember]
        public TimeSpan TotalTravelTime
        {
            get
            {
                return this.TotalTravelTimeField;
            }
            set
            {
                this.TotalTravelTimeField = value;
            }
        }

        [DataMember]
        public TimeSpan TotalUnpaidBreakTime
        {
            get
            {
                return this.TotalUnpaidBreakTimeField;
            }
            set
            {
                this.TotalUnpaidBreakTimeField = value;
            }
        }

        [DataMember]
        public TimeSpan TotalUnpaidLayoverTime
        {
            get
            {
                return this.TotalUnpaidLayoverTimeField;
            }
            set
            {
                this.TotalUnpaidLayoverTimeField = value;
            }
        }

        /// <summary>
        /// Independent of TotalUnpaidBreakTime and TotalUnpaidLayoverTime: setting those to 20 and
        /// 40 minutes leaves this at its last stored value.
        /// </summary>
        [DataMember]
        public TimeSpan TotalUnpaidTime
        {
            get
            {
                return this.TotalUnpaidTimeField;
            }
            set
            {
                this.TotalUnpaidTimeField = value;
            }
        }
    }
}
