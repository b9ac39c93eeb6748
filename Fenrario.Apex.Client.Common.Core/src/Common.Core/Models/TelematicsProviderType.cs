using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Enumeration of all available telematics providers.
    /// </summary>
    /// <remarks>
    /// IMPORTANT:  Ordinal values are included for backwards compatibility and should NEVER be changed.
    /// </remarks>
    [DataContract(Name = "TelematicsProviderType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TelematicsProviderType
    {
        /// <summary>
        /// Geotab telematics provider 
        /// </summary>
        [EnumMember]
        Geotab = 0,
        /// <summary>
        /// Peoplenet telematics provider 
        /// </summary>
        [EnumMember]
        PeopleNet = 2,
        /// <summary>
        /// Drivecam telematics provider 
        /// </summary>
        [EnumMember]
        DriveCam = 5,
        /// <summary>
        /// Belbemex telematics provider 
        /// </summary>
        [EnumMember]
        Belbemex = 6,
        /// <summary>
        /// Fenrario telematics provider 
        /// </summary>
        [EnumMember]
        Fenrario = 7,
        /// <summary>
        /// QUAVITEC telematics provider 
        /// </summary>
        [EnumMember]
        QUAVITEC = 8,
        /// <summary>
        /// Volvo telematics provider 
        /// </summary>
        [EnumMember]
        Volvo = 9,
        /// <summary>
        /// Belbemex Mexico telematics provider 
        /// </summary>
        [EnumMember]
        BelbemexMexico = 10,
        /// <summary>
        /// GpsInsight telematics provider 
        /// </summary>
        [EnumMember]
        GpsInsight = 11,
        /// <summary>
        /// Inthinc telematics provider 
        /// </summary>
        [EnumMember]
        Inthinc = 12,
        /// <summary>
        /// Samsara telematics provider 
        /// </summary>
        [EnumMember]
        Samsara = 13,
        /// <summary>
        /// BlackBerry telematics provider 
        /// </summary>
        [EnumMember]
        BlackBerry = 14,

        /// <summary>
        /// Cooltrax telematics provider
        /// </summary>
        [EnumMember]
        Cooltrax = 15,

        /// <summary>
        /// GreenRoad telematics provider 
        /// </summary>
        [EnumMember]
        GreenRoad = 16,

        /// <summary>
        /// BasicGPS telematics provider 
        /// </summary>
        [EnumMember]
        BasicGPS = 17,

        // NOTE:  Do not change ordinal values!
        [EnumMember]
        Invalid = 18,
        /// <summary>
        /// The ordinals 1, 3 and 4 stay unused. A new member takes the next number after the last
        /// one, because existing members must keep their numbers.
        /// </summary>
        [EnumMember]
        MobileApp = 19,
        [EnumMember]
        Ivg = 20,
        /// <summary>
        /// None is 21, not zero, so a default or unset value of this type reads as Geotab rather
        /// than None. Invalid and None are distinct values.
        /// </summary>
        [EnumMember]
        None = 21
    }
}
