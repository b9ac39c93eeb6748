using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Indicates type of video event that was triggered.
    /// </summary>
    [DataContract(Name = "VideoEventTriggerType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum VideoEventTriggerType
    {
        /// <summary>
        /// Hard Brake
        /// </summary>
        [EnumMember]
        HardBrake,

        /// <summary>
        ///  Anti-LockBrake HardBrake 
        /// </summary>
        [EnumMember]
        AbsHardBrake,

        /// <summary>
        /// The lane departure imminent.
        /// </summary>
        [EnumMember]
        LaneDepartureImminent,

        /// <summary>
        /// The stability control warning.
        /// </summary>
        [EnumMember]
        StabilityControlWarning,

        /// <summary>
        /// The forward collision haptic warning.
        /// </summary>
        [EnumMember]
        ForwardCollisionHapticWarning,

        /// <summary>
        /// The forward collision CMS warning.
        /// </summary>
        [EnumMember]
        ForwardCollisionCmsWarning,

        /// <summary>
        /// The following time violation.
        /// </summary>
        [EnumMember]
        FollowingTimeViolation,

        /// <summary>
        /// The forward collision warning.
        /// </summary>
        [EnumMember]
        ForwardCollisionWarning,

        /// <summary>
        /// The lane departure actual.
        /// </summary>
        [EnumMember]
        LaneDepartureActual,

        /// <summary>
        /// The lane departure disabled.
        /// </summary>
        [EnumMember]
        LaneDepartureDisabled,

        /// <summary>
        /// The overspeed.
        /// </summary>
        [EnumMember]
        Overspeed,

        /// <summary>
        /// The excessive overspeed.
        /// </summary>
        [EnumMember]
        ExcessiveOverspeed,
    }
}
