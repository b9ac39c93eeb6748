using System;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "StopActuals", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceableStopActuals))]
    [SerializableAttribute()]
    public class StopActuals : DataTransferObject
    {
        [OptionalFieldAttribute()]
        private System.DateTime ArrivalTimeField;

        [OptionalFieldAttribute()]
        private System.DateTime DepartureTimeField;

        [OptionalFieldAttribute()]
        private Distance DistanceToField;

        [OptionalFieldAttribute()]
        private long EntityKeyField;

        [OptionalFieldAttribute()]
        private int IndexField;

        [OptionalFieldAttribute()]
        private bool IsAdjustActualStopField;

        [OptionalFieldAttribute()]
        private bool IsCancelledField;

        [OptionalFieldAttribute()]
        private bool IsUnserviceableStopField;

        [OptionalFieldAttribute()]
        private RemoveStopOptions RemoveOptionsField;

        [OptionalFieldAttribute()]
        private System.Nullable<long> StopCancelReasonCodeEntityKeyField;

        [OptionalFieldAttribute()]
        private System.Nullable<long> StopUnserviceableReasonCodeEntitykeyField;

        [DataMemberAttribute()]
        public System.DateTime ArrivalTime
        {
            get { return this.ArrivalTimeField; }
            set { this.ArrivalTimeField = value; }
        }

        [DataMemberAttribute()]
        public System.DateTime DepartureTime
        {
            get { return this.DepartureTimeField; }
            set { this.DepartureTimeField = value; }
        }

        [DataMemberAttribute()]
        public Distance DistanceTo
        {
            get { return this.DistanceToField; }
            set { this.DistanceToField = value; }
        }

        [DataMemberAttribute()]
        public long EntityKey
        {
            get { return this.EntityKeyField; }
            set { this.EntityKeyField = value; }
        }

        [DataMemberAttribute()]
        public int Index
        {
            get { return this.IndexField; }
            set { this.IndexField = value; }
        }

        [DataMemberAttribute()]
        public bool IsAdjustActualStop
        {
            get { return this.IsAdjustActualStopField; }
            set { this.IsAdjustActualStopField = value; }
        }

        [DataMemberAttribute()]
        public bool IsCancelled
        {
            get { return this.IsCancelledField; }
            set { this.IsCancelledField = value; }
        }

        [DataMemberAttribute()]
        public bool IsUnserviceableStop
        {
            get { return this.IsUnserviceableStopField; }
            set { this.IsUnserviceableStopField = value; }
        }

        [DataMemberAttribute()]
        public RemoveStopOptions RemoveOptions
        {
            get { return this.RemoveOptionsField; }
            set { this.RemoveOptionsField = value; }
        }

        [DataMemberAttribute()]
        public System.Nullable<long> StopCancelReasonCodeEntityKey
        {
            get { return this.StopCancelReasonCodeEntityKeyField; }
            set { this.StopCancelReasonCodeEntityKeyField = value; }
        }

        [DataMemberAttribute()]
        public System.Nullable<long> StopUnserviceableReasonCodeEntitykey
        {
            get { return this.StopUnserviceableReasonCodeEntitykeyField; }
            set { this.StopUnserviceableReasonCodeEntitykeyField = value; }
        }

        protected WorldTimeZone _timeZone = unchecked((WorldTimeZone)(-1));
        protected DistanceUnit _distanceUnit;
        private bool _isCancelledOriginalValue;

        public StopActuals(Stop stop)
        {
            if (stop.ArrivalTime != null)
            {
                ArrivalTime = stop.ArrivalTime.Value;
            }

            if (stop.DepartureTime != null)
            {
                DepartureTime = stop.DepartureTime.Value;
            }

            _distanceUnit = SingleRegionContext.CurrentMeasurementOptions.DistanceUnit;
            EntityKey = stop.EntityKey;
            Index = stop.Index;
            IsCancelled = stop.IsCancelled;
            _isCancelledOriginalValue = stop.IsCancelled;
            if (stop is ServiceableStop)
            {
                IsUnserviceable = (stop as ServiceableStop).IsUnserviceable;
            }

            if (stop.DistanceTo != null && stop.DistanceTo.Value != null)
            {
                DistanceTo = new Distance(stop.DistanceTo.Value.Value, stop.DistanceTo.Value.Unit);
            }

            Location = stop.Location;
            IsServiceableStop = false;
            StopImage = stop.ImageIcon.Image;
            Tooltip = stop.ImageIcon.Tooltip;
            Type = stop.Type;
        }

        public Location Location { get; protected set; }
        public int? IndexValue
        {
            get
            {
                if (!IsServiceableStop ||
                    IsCancelled)
                {
                    return null;
                }

                return Index;
            }
        }

        public bool IsUnserviceable { get; protected set; }

        public DateTime? ArrivalTimeValue
        {
            get
            {
                if (IsCancelled)
                {
                    return null;
                }

                return ArrivalTime.RoundToNearestMinute();
            }
            set
            {
                if (!IsCancelled && value.HasValue)
                {
                    ArrivalTime = value.Value;
                }
            }
        }

        public DateTime? ServiceStartTimeValue
        {
            get
            {
                if (!IsServiceableStop ||
                    (this as ServiceableStopActuals).IsCancelled)
                {
                    return null;
                }

                return (this as ServiceableStopActuals).ServiceStartTime.RoundToNearestMinute();
            }
            set
            {
                if (IsServiceableStop && !IsCancelled && value.HasValue)
                {
                    (this as ServiceableStopActuals).ServiceStartTime = value.Value;
                }
            }
        }

        public DateTime? DepartureTimeValue
        {
            get
            {
                if (IsCancelled)
                {
                    return null;
                }

                return DepartureTime.RoundToNearestMinute();
            }
            set
            {
                if (!IsCancelled && value.HasValue)
                {
                    DepartureTime = value.Value;
                }
            }
        }

        public double? DistanceToValue
        {
            get
            {
                if (DistanceTo != null)
                {
                    return DistanceTo.Value;
                }

                return null;
            }
            set
            {
                if (value != null)
                {
                    DistanceTo = new Distance(value.Value, _distanceUnit);
                }
                else
                {
                    DistanceTo = null;
                }
            }
        }

        public virtual WorldTimeZone TimeZone
        {
            get { return _timeZone; }
            set
            {
                if (_timeZone != unchecked((WorldTimeZone)(-1)))
                {
                    ArrivalTime = _timeZone.ToUniversalTime(ArrivalTime);
                    DepartureTime = _timeZone.ToUniversalTime(DepartureTime);
                }
                _timeZone = value;
                ArrivalTime = _timeZone.FromUniversalTime(ArrivalTime);
                DepartureTime = _timeZone.FromUniversalTime(DepartureTime);
            }
        }

        public bool IsServiceableStop { get; protected set; }
        public ClientStopType Type { get; set; }
        public System.Drawing.Bitmap StopImage { get; set; }
        public string Tooltip { get; set; }

        /// <summary>
        /// A distance source validator to last stop distance to destination
        /// </summary>
        public static DistanceValidationRule DistanceToDestinationValueValidator = new DistanceValidationRule()
        {
            ValidatedProperty = ProjectResources.DistanceToDestinationTitle
        };
    }
}
