/*
 * Holds one Boolean flag for each named performance measure and exchanges the set as a data
 * contract. The flags cover time and fuel-used figures for cruise control, drive, idle, moving,
 * over speed, excessive over speed, park and PTO, along with distances, engine run and top-gear
 * time, start and end coordinates and timestamps, a speed/RPM matrix, and equipment, worker and
 * telematics-device keys. Every property passes straight through to its own private field, with no
 * aliases or nested options. Each flag is therefore set and read independently and defaults to
 * false.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The contract name and namespace are fixed strings, so the data-contract wire format survives
    /// a class rename. Changing either string breaks matching with existing peers.
    /// </summary>
    [DataContract(Name="PerformanceMonitoringDataPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class PerformanceMonitoringDataPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>
        /// Cruise control has three flags: distance, fuel used and time. The other grouped measures
        /// below have only a fuel-used and a time flag each.
        /// </summary>
        [DataMember()]
        public Boolean CruiseControlDistance
        {
            get { return _CruiseControlDistance; }
            set { _CruiseControlDistance = value; }
        }
        /// <summary>
        /// OptionalField lets binary streams that lack this field load with the flag false. The
        /// data-contract path does not use it.
        /// </summary>
        [OptionalField]
        private Boolean _CruiseControlDistance;
        [DataMember()]
        public Boolean CruiseControlFuelUsed
        {
            get { return _CruiseControlFuelUsed; }
            set { _CruiseControlFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _CruiseControlFuelUsed;
        [DataMember()]
        public Boolean CruiseControlTime
        {
            get { return _CruiseControlTime; }
            set { _CruiseControlTime = value; }
        }
        [OptionalField]
        private Boolean _CruiseControlTime;
        /// <summary>
        /// Distance and FuelUsed are totals kept apart from the per-group distance and fuel-used
        /// flags. Setting a total sets no group flag, and setting a group flag sets no total.
        /// </summary>
        [DataMember()]
        public Boolean Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }
        [OptionalField]
        private Boolean _Distance;
        [DataMember()]
        public Boolean DriveFuelUsed
        {
            get { return _DriveFuelUsed; }
            set { _DriveFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _DriveFuelUsed;
        [DataMember()]
        public Boolean DriveTime
        {
            get { return _DriveTime; }
            set { _DriveTime = value; }
        }
        [OptionalField]
        private Boolean _DriveTime;
        /// <summary>
        /// Start and end coordinates and timestamps are four independent flags; nothing ties an end
        /// flag to its start flag.
        /// </summary>
        [DataMember()]
        public Boolean EndCoordinate
        {
            get { return _EndCoordinate; }
            set { _EndCoordinate = value; }
        }
        [OptionalField]
        private Boolean _EndCoordinate;
        [DataMember()]
        public Boolean EndTimestamp
        {
            get { return _EndTimestamp; }
            set { _EndTimestamp = value; }
        }
        [OptionalField]
        private Boolean _EndTimestamp;
        [DataMember()]
        public Boolean EngineRunTime
        {
            get { return _EngineRunTime; }
            set { _EngineRunTime = value; }
        }
        [OptionalField]
        private Boolean _EngineRunTime;
        [DataMember()]
        public Boolean EquipmentEntityKey
        {
            get { return _EquipmentEntityKey; }
            set { _EquipmentEntityKey = value; }
        }
        [OptionalField]
        private Boolean _EquipmentEntityKey;
        [DataMember()]
        public Boolean ExcessiveOverSpeedFuelUsed
        {
            get { return _ExcessiveOverSpeedFuelUsed; }
            set { _ExcessiveOverSpeedFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _ExcessiveOverSpeedFuelUsed;
        [DataMember()]
        public Boolean ExcessiveOverSpeedTime
        {
            get { return _ExcessiveOverSpeedTime; }
            set { _ExcessiveOverSpeedTime = value; }
        }
        [OptionalField]
        private Boolean _ExcessiveOverSpeedTime;
        [DataMember()]
        public Boolean FuelUsed
        {
            get { return _FuelUsed; }
            set { _FuelUsed = value; }
        }
        [OptionalField]
        private Boolean _FuelUsed;
        [DataMember()]
        public Boolean IdleFuelUsed
        {
            get { return _IdleFuelUsed; }
            set { _IdleFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _IdleFuelUsed;
        [DataMember()]
        public Boolean IdleTime
        {
            get { return _IdleTime; }
            set { _IdleTime = value; }
        }
        [OptionalField]
        private Boolean _IdleTime;
        [DataMember()]
        public Boolean MovingFuelUsed
        {
            get { return _MovingFuelUsed; }
            set { _MovingFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _MovingFuelUsed;
        [DataMember()]
        public Boolean MovingTime
        {
            get { return _MovingTime; }
            set { _MovingTime = value; }
        }
        [OptionalField]
        private Boolean _MovingTime;
        [DataMember()]
        public Boolean OverSpeedFuelUsed
        {
            get { return _OverSpeedFuelUsed; }
            set { _OverSpeedFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _OverSpeedFuelUsed;
        [DataMember()]
        public Boolean OverSpeedTime
        {
            get { return _OverSpeedTime; }
            set { _OverSpeedTime = value; }
        }
        [OptionalField]
        private Boolean _OverSpeedTime;
        [DataMember()]
        public Boolean ParkFuelUsed
        {
            get { return _ParkFuelUsed; }
            set { _ParkFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _ParkFuelUsed;
        [DataMember()]
        public Boolean ParkTime
        {
            get { return _ParkTime; }
            set { _ParkTime = value; }
        }
        [OptionalField]
        private Boolean _ParkTime;
        [DataMember()]
        public Boolean PtoFuelUsed
        {
            get { return _PtoFuelUsed; }
            set { _PtoFuelUsed = value; }
        }
        [OptionalField]
        private Boolean _PtoFuelUsed;
        [DataMember()]
        public Boolean PtoTime
        {
            get { return _PtoTime; }
            set { _PtoTime = value; }
        }
        [OptionalField]
        private Boolean _PtoTime;
        /// <summary>
        /// SpeedRpmMatrix is a single flag for the whole matrix. No nested options object exists
        /// here to pick parts of it.
        /// </summary>
        [DataMember()]
        public Boolean SpeedRpmMatrix
        {
            get { return _SpeedRpmMatrix; }
            set { _SpeedRpmMatrix = value; }
        }
        [OptionalField]
        private Boolean _SpeedRpmMatrix;
        [DataMember()]
        public Boolean StartCoordinate
        {
            get { return _StartCoordinate; }
            set { _StartCoordinate = value; }
        }
        [OptionalField]
        private Boolean _StartCoordinate;
        [DataMember()]
        public Boolean StartTimestamp
        {
            get { return _StartTimestamp; }
            set { _StartTimestamp = value; }
        }
        [OptionalField]
        private Boolean _StartTimestamp;
        /// <summary>
        /// TelematicsDeviceEntityKey, EquipmentEntityKey and WorkerEntityKey are the only key flags
        /// in this class, and each is stored in its own field.
        /// </summary>
        [DataMember()]
        public Boolean TelematicsDeviceEntityKey
        {
            get { return _TelematicsDeviceEntityKey; }
            set { _TelematicsDeviceEntityKey = value; }
        }
        [OptionalField]
        private Boolean _TelematicsDeviceEntityKey;
        [DataMember()]
        public Boolean TopGearTime
        {
            get { return _TopGearTime; }
            set { _TopGearTime = value; }
        }
        [OptionalField]
        private Boolean _TopGearTime;
        [DataMember()]
        public Boolean WorkerEntityKey
        {
            get { return _WorkerEntityKey; }
            set { _WorkerEntityKey = value; }
        }
        [OptionalField]
        private Boolean _WorkerEntityKey;
    }
}
