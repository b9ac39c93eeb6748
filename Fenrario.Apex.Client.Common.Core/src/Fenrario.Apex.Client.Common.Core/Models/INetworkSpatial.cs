namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Base type for the spatial items of the network.
    /// </summary>
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkPOI))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkPointAddress))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkRestrictedPath))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkTravelPolygon))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkArc))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="INetworkSpatial", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class INetworkSpatial : NetworkDataStoreEntity
    {
    }
}
