using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Identifies the product strings that are referenced in the ABF encryption support file.  
    /// Each brimeto mobile computer product string has an entry in ProductInfoMap.json with two
    /// IDMS license numbers, one for the product and the other that includes the MobileData+ 
    /// </summary>
    [DataContract(Name = "BrimetoMobileDeviceProductIds", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum BrimetoMobileDeviceProductIds
    {
        /// <summary>
        /// Reference to Brimeto Tablet - Annual - WITH ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_ANNUAL_WITH_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - Annual - WITHOUT ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_ANNUAL_WITHOUT_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - EU - Monthly - WITH ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_EU_MONTHLY_WITH_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - EU - Monthly - WITHOUT ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_EU_MONTHLY_WITHOUT_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - Oceania - Monthly - WITH ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_OCEANIA_MONTHLY_WITH_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - Oceania - Monthly - WITHOUT ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_OCEANIA_MONTHLY_WITHOUT_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - NA - Monthly - WITH ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_NA_MONTHLY_WITH_ACTIVETRAFFIC,

        /// <summary>
        /// Reference to Brimeto Tablet - NA - Monthly - WITHOUT ActiveTraffic.
        /// </summary>
        [EnumMember]
        BRIMETO_NA_MONTHLY_WITHOUT_ACTIVETRAFFIC
    }
}
