using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Matrix build status indicator.
    /// </summary>
    [DataContract(Name = "TransitMatrixBuildStatus", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    public enum TransitMatrixBuildStatus
    {
        /// <summary>
        /// Matrix is current; no build required at this time.
        /// </summary>
        [EnumMember]
        BuildNotRequired = -1,

        /// <summary>
        /// None value.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Value of BuildRequestQueued
        /// </summary>
        [EnumMember]
        BuildRequestQueued = 1,

        /// <summary>
        /// Value of BuildRequestReceived
        /// </summary>
        [EnumMember]
        BuildRequestReceived = 2,

        /// <summary>
        /// Value of BuildStarted
        /// </summary>
        [EnumMember]
        BuildStarted = 3,

        /// <summary>
        /// Build request completed successfully.
        /// </summary>
        [EnumMember]
        BuildSuccess = 4,

        /// <summary>
        /// Value of BuildCancelled
        /// </summary>
        [EnumMember]
        BuildCancelled = 5,

        /// <summary>
        /// Value of BuildFailure
        /// </summary>
        [EnumMember]
        BuildFailure = 6,

        /// <summary>
        /// Build currently being performed by different application server.
        /// </summary>
        [EnumMember]
        BuildCurrentlyRunningOnAnotherServer = 7,

        /// <summary>
        /// Returns true when the server can't get a file lock when it attempts to write new Transit matrices.
        /// </summary>
        [EnumMember]
        BuildIOErrorGettingFileLock = 8
    }
}
