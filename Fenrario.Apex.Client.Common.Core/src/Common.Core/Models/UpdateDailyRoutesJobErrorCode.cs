using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines the error code returned by the routing service.
    /// </summary>
    [DataContract(Name = "UpdateDailyRoutesJobErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum UpdateDailyRoutesJobErrorCode
    {
        /// <summary>
        /// Unknown error occurred.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Duplicate order found.
        /// </summary>
        [EnumMember]
        DuplicateOrderConflict = 1,

        /// <summary>
        /// Duplicate pass found.
        /// </summary>
        [EnumMember]
        DuplicatePassConflict = 2,

        /// <summary>
        /// Duplicate route found.
        /// </summary>
        [EnumMember]
        DuplicateRouteConflict = 3,

        /// <summary>
        /// Empty route returned from route building.
        /// </summary>
        [EnumMember]
        EmptyRoute = 4,

        /// <summary>
        /// Planning Vehicles License Violation found.
        /// </summary>
        [EnumMember]
        PlanningVehiclesLicenseViolation = 5,

        /// <summary>
        /// Dispatch has one or more routes with no equipment.
        /// </summary>
        [EnumMember]
        DispatchNoEquipmentWarning = 6,

        /// <summary>
        /// Dispatch has one or more routes with no worker.
        /// </summary>
        [EnumMember]
        DispatchNoWorkerWarning = 7,

        /// <summary>
        /// The selected target session is null or empty.
        /// </summary>
        [EnumMember]
        TargetSessionIsMissing = 8,

        /// <summary>
        /// The selected target session cannot be found.
        /// </summary>
        [EnumMember]
        TargetSessionNotFound = 9,

        /// <summary>
        /// The selected target session is the wrong type.  Only Data and Planning sessions are valid for this operation.
        /// </summary>
        [EnumMember]
        TargetSessionInvalidType = 10,

        /// <summary>
        /// The selected source session is null or empty.
        /// </summary>
        [EnumMember]
        SourceSessionIsMissing = 11,

        /// <summary>
        /// Planning is not included within the service package.
        /// </summary>
        [EnumMember]
        PlanningNotPurchased = 12,

        /// <summary>
        /// Rolling Horizon is not included within the service package.
        /// </summary>
        [EnumMember]
        RollingHorizonNotPurchased = 13,

        /// <summary>
        /// The selected target session is outside the proper days of the source session.
        /// </summary>
        [EnumMember]
        TargetSessionInvalidDates = 14
    }
}
