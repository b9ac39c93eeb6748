#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Base.IO;
    using Fenrario.Base.Measurement;
    using Fenrario.Base.Spatial;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceEventSet", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ResourceEventSet : RegionBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndTimestampField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList HarshDrivingEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList IdlingEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList IgnitionStateChangedEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList InputValueChangedEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> MobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavAppStateChangedEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavCancellationEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavMapVersionChangedEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavRecalculationEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavRoutePathCreatedEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavRoutePathDeviationEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavSpeedAlertEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList NavWorkerChangedEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList PanicButtonTriggeredEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList PositionEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList PowerTakeOffResourceEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList RemoteVehicleShutdownEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartTimestampField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList StationaryEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ResourceEventList StatusEventsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> TelematicsDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PersonName[] WorkerNamesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTimestamp {
            get {
                return this.EndTimestampField;
            }
            set {
                this.EndTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescription {
            get {
                return this.EquipmentDescriptionField;
            }
            set {
                this.EquipmentDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList HarshDrivingEvents {
            get {
                return this.HarshDrivingEventsField;
            }
            set {
                this.HarshDrivingEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList IdlingEvents {
            get {
                return this.IdlingEventsField;
            }
            set {
                this.IdlingEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList IgnitionStateChangedEvents {
            get {
                return this.IgnitionStateChangedEventsField;
            }
            set {
                this.IgnitionStateChangedEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList InputValueChangedEvents {
            get {
                return this.InputValueChangedEventsField;
            }
            set {
                this.InputValueChangedEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavAppStateChangedEvents {
            get {
                return this.NavAppStateChangedEventsField;
            }
            set {
                this.NavAppStateChangedEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavCancellationEvents {
            get {
                return this.NavCancellationEventsField;
            }
            set {
                this.NavCancellationEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavMapVersionChangedEvents {
            get {
                return this.NavMapVersionChangedEventsField;
            }
            set {
                this.NavMapVersionChangedEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavRecalculationEvents {
            get {
                return this.NavRecalculationEventsField;
            }
            set {
                this.NavRecalculationEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavRoutePathCreatedEvents {
            get {
                return this.NavRoutePathCreatedEventsField;
            }
            set {
                this.NavRoutePathCreatedEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavRoutePathDeviationEvents {
            get {
                return this.NavRoutePathDeviationEventsField;
            }
            set {
                this.NavRoutePathDeviationEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavSpeedAlertEvents {
            get {
                return this.NavSpeedAlertEventsField;
            }
            set {
                this.NavSpeedAlertEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList NavWorkerChangedEvents {
            get {
                return this.NavWorkerChangedEventsField;
            }
            set {
                this.NavWorkerChangedEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList PanicButtonTriggeredEvents {
            get {
                return this.PanicButtonTriggeredEventsField;
            }
            set {
                this.PanicButtonTriggeredEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList PositionEvents {
            get {
                return this.PositionEventsField;
            }
            set {
                this.PositionEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList PowerTakeOffResourceEvents {
            get {
                return this.PowerTakeOffResourceEventsField;
            }
            set {
                this.PowerTakeOffResourceEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList RemoteVehicleShutdownEvents {
            get {
                return this.RemoteVehicleShutdownEventsField;
            }
            set {
                this.RemoteVehicleShutdownEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTimestamp {
            get {
                return this.StartTimestampField;
            }
            set {
                this.StartTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList StationaryEvents {
            get {
                return this.StationaryEventsField;
            }
            set {
                this.StationaryEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceEventList StatusEvents {
            get {
                return this.StatusEventsField;
            }
            set {
                this.StatusEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName[] WorkerNames {
            get {
                return this.WorkerNamesField;
            }
            set {
                this.WorkerNamesField = value;
            }
        }

        private static DateTime _anchorDate = new DateTime(2000, 1, 1);

        private static readonly int _headerBitLen = 32;
        private static readonly int _gpsRecDescriptorBitLen = 3;
        private static readonly int _compressBearingBitLen = 4;
        private static readonly int _fullLatBitLen = 28;
        private static readonly int _fullLngBitLen = 29;
        private static readonly int _fullMphBitLen = 7;
        private static readonly int _fullSecondsBitLen = 31;
        private static readonly int _deltaLatBitLen = 12;
        private static readonly int _deltaLngBitLen = 12;
        private static readonly int _deltaMphBitLen = 5;
        private static readonly int _deltaSecondsBitLen = 4;
        private static readonly int _booleanBitLen = 1;

        private static int _deltaRecSizeInBits = _gpsRecDescriptorBitLen + _compressBearingBitLen + _deltaLatBitLen
            + _deltaLngBitLen + _deltaMphBitLen + _deltaSecondsBitLen;

        private static int _fullRecSizeInBits = _gpsRecDescriptorBitLen + _compressBearingBitLen + _fullLatBitLen
            + _fullLngBitLen + _fullMphBitLen + _fullSecondsBitLen;

        public static int GrowthFactor = 32768;
        public List<StationaryResourceEvent> DecodeStationaryResourceEvents()
        {
            var rawBytes = StationaryEvents.Bytes;
            if (rawBytes == null || rawBytes.Length == 0)
            {
                return new List<StationaryResourceEvent>();
            }
            
            int offset = 0;

            // perhaps in the future this will be used to suppport more than one version of binary encoding
            var version = BitEncoder.Decode(rawBytes, offset, 32);
            offset += 32;

            int count = 0;
            count = BitEncoder.Decode(rawBytes, offset, 32);
            offset += 32;

            var startTimestamps = DeltaEncodingTool.DecodeDateTimeSequence(rawBytes, ref offset, count);
            var endTimestamps = DeltaEncodingTool.DecodeDateTimeSequence(rawBytes, ref offset, count);
            var stationaryCoordinates = Fenrario.Base.Spatial.PointPath.DecodeCoordinateSequence(rawBytes, ref offset, count);
            var completes = DeltaEncodingTool.DecodeBooleanSequence(rawBytes, ref offset, count);
            var impassables = DeltaEncodingTool.DecodeBooleanSequence(rawBytes, ref offset, count);

            var events = new List<StationaryResourceEvent>(startTimestamps.Count);
            for (int i = 0; i < startTimestamps.Count; i++)
            {
                events.Add(new StationaryResourceEvent
                {
                    StartTimestamp = startTimestamps[i],
                    EndTimestamp = endTimestamps[i],
                    Coordinate = new Coordinate(stationaryCoordinates[i]),
                    Complete = completes[i]
                    // Don't have impassable, it is not exposed to the client
                });
            }

            return events;
        }

        public List<PositionResourceEvent> DecodePositionResourceEvents()
        {
            var rawBytes = PositionEvents.Bytes;
            if (rawBytes == null || rawBytes.Length == 0)
            {
                return new List<PositionResourceEvent>();
            }

            int offset = 0;
            PositionResourceEvent prevGRE = null;
            Base.Measurement.Speed prevSpeed = default(Base.Measurement.Speed);

            Base.Measurement.SpeedUnit resourceEventSpeedUnit;
            if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions.SpeedUnit.ToLocalizedString() != null)
            {
                Enum.TryParse(SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit.ToString(), true, out resourceEventSpeedUnit);
            }
            else
            {
                Enum.TryParse(SingleRegionContext.CurrentSpeedUnit.ToString(), true, out resourceEventSpeedUnit);
            }

            uint count = BitEncoder.DecodeUnsigned(rawBytes, offset, _headerBitLen);
            offset += _headerBitLen;

            var events = new List<PositionResourceEvent>((int)count); 
            for (int i = 0; i < count; i++)
            {
                var gpsRecDescriptor = BitEncoder.DecodeUnsigned(rawBytes, offset, _gpsRecDescriptorBitLen);
                offset += _gpsRecDescriptorBitLen;

                uint secondsOffset = 0;
                int latOffset = 0;
                int lngOffset = 0;
                int mphOffset = 0;
                uint mph = 0;

                DateTime gpsTime;
                Coordinate gpsLoc;
                Base.Measurement.Speed gpsSpeed;

                // a delta GRE
                if (gpsRecDescriptor == 2)
                {
                    // get delta seconds
                    secondsOffset = BitEncoder.DecodeUnsigned(rawBytes, offset, _deltaSecondsBitLen);
                    offset += _deltaSecondsBitLen;
                    gpsTime = prevGRE.StartTimestamp.AddSeconds(secondsOffset);

                    // get delta lat
                    latOffset = BitEncoder.Decode(rawBytes, offset, _deltaLatBitLen);
                    offset += _deltaLatBitLen;

                    // get the delta lon
                    lngOffset = BitEncoder.Decode(rawBytes, offset, _deltaLngBitLen);
                    offset += _deltaLngBitLen;
                    var lon = prevGRE.Coordinate.Longitude + lngOffset;

                    gpsLoc = new Coordinate(prevGRE.Coordinate.Latitude + latOffset, lon);

                    // get the delta MPH
                    mphOffset = BitEncoder.Decode(rawBytes, offset, _deltaMphBitLen);
                    offset += _deltaMphBitLen;

                    var prevSpeedUOM = prevSpeed.AsUnit(Base.Measurement.SpeedUnit.MilesPerHour);
                    //// add the delta MPH back to the previous MPH
                    gpsSpeed = new Base.Measurement.Speed(prevSpeedUOM + mphOffset, Base.Measurement.SpeedUnit.MilesPerHour);
                }
                else // a full GRE
                {
                    // get the number of seconds offset from the anchor
                    secondsOffset = BitEncoder.DecodeUnsigned(rawBytes, offset, _fullSecondsBitLen);
                    offset += _fullSecondsBitLen;
                    gpsTime = _anchorDate.AddSeconds(secondsOffset);

                    // get the full lat
                    latOffset = BitEncoder.Decode(rawBytes, offset, _fullLatBitLen);
                    offset += _fullLatBitLen;

                    // get the full lon
                    lngOffset = BitEncoder.Decode(rawBytes, offset, _fullLngBitLen);
                    offset += _fullLngBitLen;

                    gpsLoc = new Coordinate(latOffset, lngOffset);

                    // get the full speed
                    mph = BitEncoder.DecodeUnsigned(rawBytes, offset, _fullMphBitLen);
                    offset += _fullMphBitLen;
                    gpsSpeed = new Base.Measurement.Speed(mph, Base.Measurement.SpeedUnit.MilesPerHour);
                }

                // get the bearing
                int bearingInt = 0;
                bearingInt = BitEncoder.Decode(rawBytes, offset, _compressBearingBitLen);
                offset += _compressBearingBitLen;
                var bearingSpecified = false;
                var bearing = CompassDirection.North;
                if (bearingInt != -1)
                {
                    bearing = (CompassDirection)bearingInt;
                    bearingSpecified = true;
                }

                var moving = BitEncoder.DecodeUnsigned(rawBytes, offset, _booleanBitLen);
                offset += _booleanBitLen;
                var movingBool = moving == 1;

                var gre = new PositionResourceEvent
                {
                    StartTimestamp = gpsTime,
                    Coordinate = gpsLoc,
                    Speed = new Speed {Value = gpsSpeed.AsUnit(resourceEventSpeedUnit)},
                    Bearing = bearing,
                    BearingSpecified = bearingSpecified,
                    Moving = movingBool
                };

                events.Add(gre);
                prevGRE = gre;
                prevSpeed = gpsSpeed;
            }

            return events;
        }
    }
}

#pragma warning restore 1591
