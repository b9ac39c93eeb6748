namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region

    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Base.SystemExtensions;

    #endregion

    /// <summary>Defines various properties on <see cref="RouteTemplate" />.</summary>
    [DataContract( Namespace = ContractNamespace.Uri )]
    public class RouteTemplatePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions, IComparable<RouteTemplatePropertyOptions>
    {
        /// <summary>
        /// A flag indicating orders with no route identifier may be added to run after the
        /// template's [SequenceLockDepotStopAfterSequence].
        /// </summary>
        [DataMember]
        public bool AllowAdditionalOrdersAfterSequence { get; set; }

        /// <summary>
        /// A flag indicating orders with no route identifier may be added to run before the
        /// template's [SequenceLockDepotStopBeforeSequence].
        /// </summary>
        [DataMember]
        public bool AllowAdditionalOrdersBeforeSequence { get; set; }

        /// <summary>
        /// A flag indicating orders with no route identifier may run in between the template's
        /// [SequenceLockDepotStopBeforeSequence] and [SequenceLockDepotStopAfterSequence]
        /// service stops.
        /// </summary>
        [DataMember]
        public bool AllowAdditionalOrdersInBetweenSequence { get; set; }

        /// <summary>
        /// A flag indicating orders with no route identifier can be part of this route inside
        /// the route template and sequence locks.
        /// </summary>
        [DataMember]
        public bool AllowAdditionalOrdersWithNoRouteId { get; set; }

        /// <summary>The route will always be created</summary>
        [DataMember]
        public bool AlwaysCreate { get; set; }

        /// <summary>Route Template Display Color</summary>
        [DataMember]
        public bool Color { get; set; }

        /// <summary>The route's delivery days of week.</summary>
        [DataMember]
        public bool DayOfWeekFlags_DeliveryDays { get; set; }

        /// <summary>Route Template Description</summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>Destination depot description</summary>
        [DataMember]
        public bool DestinationDepotDescription { get; set; }

        /// <summary>Route destination depot entity key</summary>
        [DataMember]
        public bool DestinationDepotEntityKey { get; set; }

        /// <summary>Route destination depot identifier</summary>
        [DataMember]
        public bool DestinationDepotIdentifier { get; set; }

        /// <summary>Dispatcher entity key</summary>
        [DataMember]
        public bool DispatcherEntityKey { get; set; }

        /// <summary>How far the driver has to travel from last service location to the destination</summary>
        [DataMember]
        public bool DistanceToDestination { get; set; }

        /// <summary>The route equipment (length is optional)</summary>
        [DataMember]
        public bool Equipment { get; set; }

        /// <summary>The route equipment</summary>
        [DataMember]
        public RouteTemplateEquipmentPropertyOptions EquipmentPropertyOptions { get; set; }

        /// <summary>A flag indicating that the generated route will have a helper.</summary>
        [DataMember]
        public bool Helper { get; set; }

        /// <summary>Route identifier</summary>
        [DataMember]
        public bool Identifier { get; set; }

        /// <summary>
        /// A flag indicating if the route's service stop sequence may be changed by
        /// applications.
        /// </summary>
        [DataMember]
        public bool IsStopSequenceLocked { get; set; }

        /// <summary>A flag indicating if the last stop is forcibly set at the destination depot.</summary>
        [DataMember]
        public bool LastStopIsDestination { get; set; }

        /// <summary>The action taken to load this route at the origin location</summary>
        [DataMember]
        public bool LoadAction_OriginLoadAction { get; set; }

        /// <summary>
        /// Determines the next route template that will be processed if the workload and
        /// current route template are sufficiently large. If this identifier is null, the
        /// current template will be repeated.
        /// </summary>
        [DataMember]
        public bool LoadPriority { get; set; }

        /// <summary>The maximum duration that the driver can work</summary>
        [DataMember]
        public bool MaximumRuntime { get; set; }

        /// <summary>
        /// The maximum amount of time that a driver may travel between the start of route
        /// (or a mid route relay end service location) and a mid route relay end or last
        /// service location.
        /// </summary>
        [DataMember]
        public bool MaximumTravelTime { get; set; }

        /// <summary>Number of layover service stops</summary>
        [DataMember]
        public bool NumberOfLayoverStops { get; set; }

        /// <summary>Number of mid stops</summary>
        [DataMember]
        public bool NumberOfMidRouteDepotStops { get; set; }

        /// <summary>Number of serviceable stops</summary>
        [DataMember]
        public bool NumberOfServiceableStops { get; set; }

        /// <summary>Origin depot description</summary>
        [DataMember]
        public bool OriginDepotDescription { get; set; }

        /// <summary>The unique identifier for the origin depot for the route template.</summary>
        [DataMember]
        public bool OriginDepotEntityKey { get; set; }

        /// <summary>Origin depot identifier</summary>
        [DataMember]
        public bool OriginDepotIdentifier { get; set; }

        /// <summary>The amount of time taken to return the driver from the final stop to the destination location.</summary>
        [DataMember]
        public bool PostRouteTime { get; set; }

        /// <summary>The amount of time taken to prepare, from link out, for the driver to start driving from the origin location.</summary>
        [DataMember]
        public bool PreRouteTime { get; set; }

        /// <summary>The amount of time allocated for driver and helper</summary>
        [DataMember]
        public bool PreferredRuntime { get; set; }

        /// <summary>Route Template Region Identifier</summary>
        [DataMember]
        public bool RegionIdentifier { get; set; }

        /// <summary>Route Template Set Entity Keys</summary>
        [DataMember]
        public bool RouteTemplateSetsEntityKeys { get; set; }

        /// <summary>Router entity key</summary>
        [DataMember]
        public bool RouterEntityKey { get; set; }

        /// <summary>The time the delivery to the first stop is expected to start</summary>
        [DataMember]
        public bool StartTime { get; set; }

        /// <summary>Start time is on previous day</summary>
        [DataMember]
        public bool StartsOnPreviousDay { get; set; }

        /// <summary>Stops</summary>
        [DataMember]
        public bool Stops { get; set; }

        /// <summary>Stops</summary>
        [DataMember]
        public StopTemplatePropertyOptions StopsPropertyOptions { get; set; }

        /// <summary>A flag indicating that the route may be split among multiple drivers.</summary>
        [DataMember]
        public bool TeamSplit { get; set; }

        /// <summary>The total distance of the route</summary>
        [DataMember]
        public bool TotalDistance { get; set; }

        /// <summary>
        /// A version number indicating a change triggered the generation of the route's travel
        /// path.
        /// </summary>
        [DataMember]
        public bool TravelPathChangedVersion { get; set; }

        /// <summary>The number of the weekly routing day</summary>
        [DataMember]
        public bool WeeklyRoutingDayNumber { get; set; }

        /// <summary>Total number of workers</summary>
        [DataMember]
        public bool Workers { get; set; }

        /// <summary>Total number of workers</summary>
        [DataMember]
        public RouteTemplateWorkerPropertyOptions WorkersOptions { get; set; }

        /// <summary>
        /// Reports whether this instance covers the requested options. Only Stops and
        /// StopsPropertyOptions are compared, and every other flag on either side is ignored. For
        /// example, this with Stops true against a request with Stops false returns true even if
        /// the request asks for Identifier and this does not.
        /// </summary>
        public override bool Contains(PropertyOptions optionsToCompare)
        {
            // The argument is expected to be a RouteTemplatePropertyOptions. Any other type, or
            // null, leaves this variable null, and CompareTo reads other.Stops without a null
            // check.
            var routeTemplatePropertyOptions = optionsToCompare as RouteTemplatePropertyOptions;
            // Zero counts as covered, so two instances with the same Stops flag and no nested stop
            // options contain each other.
            if (this.CompareTo( routeTemplatePropertyOptions ) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Orders by the Stops flag first, then by the nested stop options. Whenever the flags
        /// differ they decide alone, and the nested options are not looked at.
        /// </summary>
        public int CompareTo(RouteTemplatePropertyOptions other)
        {
            // For example, this.Stops true and other.Stops false gives 1, whatever either
            // StopsPropertyOptions holds.
            if (this.Stops && !other.Stops)
            {
                return 1;
            }

            if (!this.Stops && other.Stops)
            {
                return -1;
            }

            // The Stops flags are equal by this point, so when both sides have nested options,
            // their own comparison decides the result.
            if ((this.StopsPropertyOptions != null) && (other.StopsPropertyOptions != null))
            {
                return this.StopsPropertyOptions.CompareTo( other.StopsPropertyOptions );
            }

            // A missing nested options object ranks below a present one, so requesting fewer stop
            // details compares lower.
            if ((this.StopsPropertyOptions == null) && (other.StopsPropertyOptions != null))
            {
                return -1;
            }

            if ((this.StopsPropertyOptions != null) && (other.StopsPropertyOptions == null))
            {
                return 1;
            }

            // Both sides have the same Stops flag and neither has nested options.
            return 0;
        }

        /// <summary>The route's delivery days of week.</summary>
        [DataMember]
        public bool DeliveryDays
        {
            // Alias of DayOfWeekFlags_DeliveryDays; both are serialized members over one value, so
            // when a payload carries both, the one assigned last wins.
            get { return DayOfWeekFlags_DeliveryDays; }
            set { DayOfWeekFlags_DeliveryDays = value; }
        }

        /// <summary>The action taken to load this route at the origin location</summary>
        [DataMember]
        public bool OriginLoadAction
        {
            // Alias of LoadAction_OriginLoadAction, with the same shared-value rule as
            // DeliveryDays.
            get { return LoadAction_OriginLoadAction; }
            set { LoadAction_OriginLoadAction = value; }
        }
    }
}
