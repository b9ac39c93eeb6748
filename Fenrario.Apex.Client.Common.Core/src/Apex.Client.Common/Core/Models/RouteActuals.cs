using System;
using Fenrario.Base.TimeZone;
using Fenrario.Base.Measurement;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "RouteActuals", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [SerializableAttribute()]
    public class RouteActuals : DataTransferObject
    {
        [OptionalFieldAttribute()]
        private System.DateTime ArrivalTimeField;

        [OptionalFieldAttribute()]
        private System.DateTime CompleteTimeField;

        [OptionalFieldAttribute()]
        private System.DateTime DepartureTimeField;

        [OptionalFieldAttribute()]
        private Distance DistanceToDestinationField;

        [OptionalFieldAttribute()]
        private System.DateTime StartTimeField;

        [OptionalFieldAttribute()]
        private StopActuals[] StopsField;

        [DataMemberAttribute()]
        public System.DateTime ArrivalTime
        {
            get { return this.ArrivalTimeField; }
            set { this.ArrivalTimeField = value; }
        }

        [DataMemberAttribute()]
        public System.DateTime CompleteTime
        {
            get { return this.CompleteTimeField; }
            set { this.CompleteTimeField = value; }
        }

        [DataMemberAttribute()]
        public System.DateTime DepartureTime
        {
            get { return this.DepartureTimeField; }
            set { this.DepartureTimeField = value; }
        }

        [DataMemberAttribute()]
        public Distance DistanceToDestination
        {
            get { return this.DistanceToDestinationField; }
            set { this.DistanceToDestinationField = value; }
        }

        [DataMemberAttribute()]
        public System.DateTime StartTime
        {
            get { return this.StartTimeField; }
            set { this.StartTimeField = value; }
        }

        [DataMemberAttribute()]
        public StopActuals[] Stops
        {
            get { return this.StopsField; }
            set { this.StopsField = value; }
        }

        private WorldTimeZone _timeZone = unchecked((WorldTimeZone)(-1));

        /// <summary>
        /// Initializes a new instance of the <see cref="RouteActuals"/> class.
        /// </summary>
        /// <param name="route">The route.</param>
        public RouteActuals(Route route)
        {
            ArrivalTime = route.ArrivalTime.Value;
            CompleteTime = route.CompleteTime.Value;
            DepartureTime = route.DepartureTime.Value;
            StartTime = route.StartTime.Value;
            DistanceToDestination = new Distance(route.DistanceToDestination.Value);

            var stops = route.Stops.ToList().OrderBy(s => s.IsCancelled);
            List<StopActuals> stopsActuals = new List<StopActuals>();
            foreach (var stop in stops)
            {
                if (stop is ServiceableStop)
                {
                    stopsActuals.Add(new ServiceableStopActuals(stop as ServiceableStop));
                }
                else
                {
                    stopsActuals.Add(new StopActuals(stop));
                }
            }
            Stops = stopsActuals.ToArray();

            if (route.OriginTimeZone.HasValue)
            {
                TimeZone = route.OriginTimeZone.Value;
            }
            else
            {
                TimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone;
            }
        }

        public WorldTimeZone TimeZone
        {
            get { return _timeZone; }
            set
            {
                if (_timeZone != unchecked((WorldTimeZone)(-1)))
                {
                    ArrivalTime = _timeZone.ToUniversalTime(ArrivalTime);
                    CompleteTime = _timeZone.ToUniversalTime(CompleteTime);
                    DepartureTime = _timeZone.ToUniversalTime(DepartureTime);
                    StartTime = _timeZone.ToUniversalTime(StartTime);
                }
                _timeZone = value;
                ArrivalTime = _timeZone.FromUniversalTime(ArrivalTime);
                CompleteTime = _timeZone.FromUniversalTime(CompleteTime);
                DepartureTime = _timeZone.FromUniversalTime(DepartureTime);
                StartTime = _timeZone.FromUniversalTime(StartTime);

                foreach (var stop in this.Stops)
                {
                    stop.TimeZone = _timeZone;
                }
            }
        }

        /// <summary>
        /// A distance source validator to last stop distance to destination
        /// </summary>
        public static DistanceValidationRule DistanceToDestinationValueValidator = new DistanceValidationRule()
        {
            ValidatedProperty = ProjectResources.DistanceToDestinationTitle
        };
    }
}
