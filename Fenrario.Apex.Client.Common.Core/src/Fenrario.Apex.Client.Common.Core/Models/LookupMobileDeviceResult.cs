namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains the results of a server lookup operation to validate a mobile device.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Login", Name = "LookupMobileDeviceResult")]
    public class LookupMobileDeviceResult : LookupDeviceResult
    {
        /// <summary>
        /// Gets or sets the mobile device entity key.
        /// </summary>
        ///<value>
        /// Mobile device entity key.
        ///</value>
         [DataMember()]
        public long MobileDeviceEntityKey { get; set; }
    }
}
