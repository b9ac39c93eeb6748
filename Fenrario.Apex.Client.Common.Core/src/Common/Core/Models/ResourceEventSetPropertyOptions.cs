using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class ResourceEventSetPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [OptionalField()]
        bool EndTimestampField;

        [OptionalField()]
        bool EquipmentDescriptionField;

        [OptionalField()]
        bool EquipmentEntityKeyField;

        [OptionalField()]
        bool EquipmentIdentifierField;

        [OptionalField()]
        bool HarshDrivingEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions HarshDrivingEventsOptionsField;

        [OptionalField()]
        bool IdlingEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions IdlingEventsOptionsField;

        [OptionalField()]
        bool IgnitionStateChangedEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions IgnitionStateChangedEventsOptionsField;

        [OptionalField()]
        bool InputValueChangedEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions InputValueChangedEventsOptionsField;

        [OptionalField()]
        bool MobileDeviceEntityKeyField;

        [OptionalField()]
        bool NavAppStateChangedEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavAppStateChangedEventsOptionsField;

        [OptionalField()]
        bool NavCancellationEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavCancellationEventsOptionsField;

        [OptionalField()]
        bool NavMapVersionChangedEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavMapVersionChangedEventsOptionsField;

        [OptionalField()]
        bool NavRecalculationEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavRecalculationEventsOptionsField;

        [OptionalField()]
        bool NavRoutePathCreatedEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavRoutePathCreatedEventsOptionsField;

        [OptionalField()]
        bool NavRoutePathDeviationEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavRoutePathDeviationEventsOptionsField;

        [OptionalField()]
        bool NavSpeedAlertEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavSpeedAlertEventsOptionsField;

        [OptionalField()]
        bool NavWorkerChangedEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions NavWorkerChangedEventsOptionsField;

        [OptionalField()]
        bool PanicButtonTriggeredEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions PanicButtonTriggeredEventsOptionsField;

        [OptionalField()]
        bool PositionEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions PositionEventsOptionsField;

        [OptionalField()]
        bool PowerTakeOffResourceEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions PowerTakeOffResourceEventsOptionsField;

        [OptionalField()]
        bool RemoteVehicleShutdownEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions RemoteVehicleShutdownEventsOptionsField;

        [OptionalField()]
        bool RouteEntityKeyField;

        [OptionalField()]
        bool StartTimestampField;

        [OptionalField()]
        bool StationaryEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions StationaryEventsOptionsField;

        [OptionalField()]
        bool StatusEventsField;

        [OptionalField()]
        ResourceEventListPropertyOptions StatusEventsOptionsField;

        [OptionalField()]
        bool TelematicsDeviceEntityKeyField;

        [OptionalField()]
        bool WorkerNamesField;

        [DataMember()]
        public bool EndTimestamp
        {
            get
            {
                return EndTimestampField;
            }
            set
            {
                EndTimestampField = value;
            }
        }
        [DataMember()]
        public bool EquipmentDescription
        {
            get
            {
                return EquipmentDescriptionField;
            }
            set
            {
                EquipmentDescriptionField = value;
            }
        }
        [DataMember()]
        public bool EquipmentEntityKey
        {
            get
            {
                return EquipmentEntityKeyField;
            }
            set
            {
                EquipmentEntityKeyField = value;
            }
        }
        [DataMember()]
        public bool EquipmentIdentifier
        {
            get
            {
                return EquipmentIdentifierField;
            }
            set
            {
                EquipmentIdentifierField = value;
            }
        }
        [DataMember()]
        public bool HarshDrivingEvents
        {
            get
            {
                return HarshDrivingEventsField;
            }
            set
            {
                HarshDrivingEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions HarshDrivingEventsOptions
        {
            get
            {
                return HarshDrivingEventsOptionsField;
            }
            set
            {
                HarshDrivingEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool IdlingEvents
        {
            get
            {
                return IdlingEventsField;
            }
            set
            {
                IdlingEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions IdlingEventsOptions
        {
            get
            {
                return IdlingEventsOptionsField;
            }
            set
            {
                IdlingEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool IgnitionStateChangedEvents
        {
            get
            {
                return IgnitionStateChangedEventsField;
            }
            set
            {
                IgnitionStateChangedEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions IgnitionStateChangedEventsOptions
        {
            get
            {
                return IgnitionStateChangedEventsOptionsField;
            }
            set
            {
                IgnitionStateChangedEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool InputValueChangedEvents
        {
            get
            {
                return InputValueChangedEventsField;
            }
            set
            {
                InputValueChangedEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions InputValueChangedEventsOptions
        {
            get
            {
                return InputValueChangedEventsOptionsField;
            }
            set
            {
                InputValueChangedEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool MobileDeviceEntityKey
        {
            get
            {
                return MobileDeviceEntityKeyField;
            }
            set
            {
                MobileDeviceEntityKeyField = value;
            }
        }
        [DataMember()]
        public bool NavAppStateChangedEvents
        {
            get
            {
                return NavAppStateChangedEventsField;
            }
            set
            {
                NavAppStateChangedEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavAppStateChangedEventsOptions
        {
            get
            {
                return NavAppStateChangedEventsOptionsField;
            }
            set
            {
                NavAppStateChangedEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavCancellationEvents
        {
            get
            {
                return NavCancellationEventsField;
            }
            set
            {
                NavCancellationEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavCancellationEventsOptions
        {
            get
            {
                return NavCancellationEventsOptionsField;
            }
            set
            {
                NavCancellationEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavMapVersionChangedEvents
        {
            get
            {
                return NavMapVersionChangedEventsField;
            }
            set
            {
                NavMapVersionChangedEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavMapVersionChangedEventsOptions
        {
            get
            {
                return NavMapVersionChangedEventsOptionsField;
            }
            set
            {
                NavMapVersionChangedEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavRecalculationEvents
        {
            get
            {
                return NavRecalculationEventsField;
            }
            set
            {
                NavRecalculationEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavRecalculationEventsOptions
        {
            get
            {
                return NavRecalculationEventsOptionsField;
            }
            set
            {
                NavRecalculationEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavRoutePathCreatedEvents
        {
            get
            {
                return NavRoutePathCreatedEventsField;
            }
            set
            {
                NavRoutePathCreatedEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavRoutePathCreatedEventsOptions
        {
            get
            {
                return NavRoutePathCreatedEventsOptionsField;
            }
            set
            {
                NavRoutePathCreatedEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavRoutePathDeviationEvents
        {
            get
            {
                return NavRoutePathDeviationEventsField;
            }
            set
            {
                NavRoutePathDeviationEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavRoutePathDeviationEventsOptions
        {
            get
            {
                return NavRoutePathDeviationEventsOptionsField;
            }
            set
            {
                NavRoutePathDeviationEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavSpeedAlertEvents
        {
            get
            {
                return NavSpeedAlertEventsField;
            }
            set
            {
                NavSpeedAlertEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavSpeedAlertEventsOptions
        {
            get
            {
                return NavSpeedAlertEventsOptionsField;
            }
            set
            {
                NavSpeedAlertEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool NavWorkerChangedEvents
        {
            get
            {
                return NavWorkerChangedEventsField;
            }
            set
            {
                NavWorkerChangedEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions NavWorkerChangedEventsOptions
        {
            get
            {
                return NavWorkerChangedEventsOptionsField;
            }
            set
            {
                NavWorkerChangedEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool PanicButtonTriggeredEvents
        {
            get
            {
                return PanicButtonTriggeredEventsField;
            }
            set
            {
                PanicButtonTriggeredEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions PanicButtonTriggeredEventsOptions
        {
            get
            {
                return PanicButtonTriggeredEventsOptionsField;
            }
            set
            {
                PanicButtonTriggeredEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool PositionEvents
        {
            get
            {
                return PositionEventsField;
            }
            set
            {
                PositionEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions PositionEventsOptions
        {
            get
            {
                return PositionEventsOptionsField;
            }
            set
            {
                PositionEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool PowerTakeOffResourceEvents
        {
            get
            {
                return PowerTakeOffResourceEventsField;
            }
            set
            {
                PowerTakeOffResourceEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions PowerTakeOffResourceEventsOptions
        {
            get
            {
                return PowerTakeOffResourceEventsOptionsField;
            }
            set
            {
                PowerTakeOffResourceEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool RemoteVehicleShutdownEvents
        {
            get
            {
                return RemoteVehicleShutdownEventsField;
            }
            set
            {
                RemoteVehicleShutdownEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions RemoteVehicleShutdownEventsOptions
        {
            get
            {
                return RemoteVehicleShutdownEventsOptionsField;
            }
            set
            {
                RemoteVehicleShutdownEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool RouteEntityKey
        {
            get
            {
                return RouteEntityKeyField;
            }
            set
            {
                RouteEntityKeyField = value;
            }
        }
        [DataMember()]
        public bool StartTimestamp
        {
            get
            {
                return StartTimestampField;
            }
            set
            {
                StartTimestampField = value;
            }
        }
        [DataMember()]
        public bool StationaryEvents
        {
            get
            {
                return StationaryEventsField;
            }
            set
            {
                StationaryEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions StationaryEventsOptions
        {
            get
            {
                return StationaryEventsOptionsField;
            }
            set
            {
                StationaryEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool StatusEvents
        {
            get
            {
                return StatusEventsField;
            }
            set
            {
                StatusEventsField = value;
            }
        }
        [DataMember()]
        public ResourceEventListPropertyOptions StatusEventsOptions
        {
            get
            {
                return StatusEventsOptionsField;
            }
            set
            {
                StatusEventsOptionsField = value;
            }
        }
        [DataMember()]
        public bool TelematicsDeviceEntityKey
        {
            get
            {
                return TelematicsDeviceEntityKeyField;
            }
            set
            {
                TelematicsDeviceEntityKeyField = value;
            }
        }
        [DataMember()]
        public bool WorkerNames
        {
            get
            {
                return WorkerNamesField;
            }
            set
            {
                WorkerNamesField = value;
            }
        }
    }
}
