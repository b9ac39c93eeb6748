namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Validation;

    /// <remarks/>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ResourceExceptionRuleFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DeviceUnpluggedFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsAccessoryFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.NavClientRoutePathDeviationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.NavClientSpeedViolationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DoorStateFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RemoteVehicleShutdownFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.SeatBeltViolatioFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TemperatureFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.HOSOnDutyWithoutActivityFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PanicButtonFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PotentialHOSDriveTimeViolationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PotentialHOSDutyTimeViolationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DeviceLowBatteryFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ExcessiveIdlingFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.HarshAccelerationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.HarshBrakingFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.HarshCorneringFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ProjectedServiceWindowDeviationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RestrictedEquipmentHoursFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RestrictedLocationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceableStopServiceTimeDeviationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.GpsDistanceToLocationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.GpsGapFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.NoGpsFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OutOfContactFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OffPlannedCompleteTimeFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OutOfBoundsArriveDepartFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteNetworkSpeedViolationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RoutePathDeviationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StaticSpeedViolationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.UnplannedStopDistanceToLocationFunction))]
    [KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StationaryResourceFunction))]
    public partial class ResourceExceptionRuleFunction : DataTransferObject {
    }
}
