namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region

    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Base.SystemExtensions;

    #endregion

    /// <summary>Defines various properties on <see cref="ResourceEvent" />.</summary>
    [DataContract( Namespace = ContractNamespace.Uri )]
    public class ResourceEventPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>Bearing, expressed in degrees relative to true north</summary>
        [DataMember]
        public bool Bearing { get; set; }

        /// <summary>Complete</summary>
        [DataMember]
        public bool Complete { get; set; }

        /// <summary>The last known coordinate recorded by the resource.</summary>
        [DataMember]
        public bool Coordinate { get; set; }

        /// <summary>End timestamp</summary>
        [DataMember]
        public bool EndTimestamp { get; set; }

        /// <summary>Forward force in G, negative implies braking</summary>
        [DataMember]
        public bool ForwardGForce { get; set; }

        /// <summary>GPS speed expressed in kilometers per hour.</summary>
        /// <value>The GPS speed.</value>
        [DataMember]
        public bool GPSSpeed { get; set; }

        /// <summary>Gets or sets the incident.</summary>
        [DataMember]
        public bool Incident { get; set; }

        /// <summary>Lateral force in G, negative indicates moving left</summary>
        [DataMember]
        public bool LateralGForce { get; set; }

        /// <summary>If resource moving</summary>
        [DataMember]
        public bool Moving { get; set; }

        /// <summary>Driver speed expressed in kilometers per hour.</summary>
        /// <value>The speed.</value>
        [DataMember]
        public bool Speed { get; set; }

        /// <summary>Start timestamp</summary>
        [DataMember]
        public bool StartTimestamp { get; set; }

        /// <summary>Stationary trigger type of create, change or cancel a restraint.</summary>
        [DataMember]
        public bool StationaryTriggerType_Trigger { get; set; }

        /// <summary>Vertical force in G, negative indicates up hill</summary>
        [DataMember]
        public bool VerticalGForce { get; set; }

        /// <summary>Stationary trigger type of create, change or cancel a restraint.</summary>
        [DataMember]
        public bool Trigger
        {
            // Trigger and StationaryTriggerType_Trigger share one backing value, so reading either
            // returns the same flag, and both are serialized as separate data members carrying it.
            get { return StationaryTriggerType_Trigger; }
            // Setting this overwrites StationaryTriggerType_Trigger; if a payload carries both
            // members with different values, the one the serializer assigns last is kept.
            set { StationaryTriggerType_Trigger = value; }
        }
    }
}
