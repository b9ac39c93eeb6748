namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "NetworkDataStoreEntity", Namespace = "http://dispatch.example/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownType(typeof(MapNode))]
    [System.Runtime.Serialization.KnownType(typeof(ImpasseNode))]
    [System.Runtime.Serialization.KnownType(typeof(IntersectionNode))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkEditOperation))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkEditRecord))]
    [System.Runtime.Serialization.KnownType(typeof(INetworkSpatial))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkPOI))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkPointAddress))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkRestrictedPath))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkTravelPolygon))]
    [System.Runtime.Serialization.KnownType(typeof(NetworkArc))]
    public class NetworkDataStoreEntity : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalField]
        private ActionType ActionField;

        [System.Runtime.Serialization.DataMember]
        public ActionType Action
        {
            get
            {
                return this.ActionField;
            }
            set
            {
                this.ActionField = value;
            }
        }

        public NetworkDataStoreEntity()
        {
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "MapNode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    [System.Runtime.Serialization.KnownType(typeof(ImpasseNode))]
    [System.Runtime.Serialization.KnownType(typeof(IntersectionNode))]
    public class MapNode : NetworkDataStoreEntity
    {
        [System.Runtime.Serialization.OptionalField]
        private NetworkArc[] AttachedArcsField;

        [System.Runtime.Serialization.OptionalField]
        private Coordinate PointField;

        [System.Runtime.Serialization.DataMember]
        public NetworkArc[] AttachedArcs
        {
            get
            {
                return this.AttachedArcsField;
            }
            set
            {
                this.AttachedArcsField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public Coordinate Point
        {
            get
            {
                return this.PointField;
            }
            set
            {
                this.PointField = value;
            }
        }

        public MapNode()
        {
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "ImpasseNode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public class ImpasseNode : MapNode
    {
        public ImpasseNode()
        {
        }
    }

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "IntersectionNode", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts")]
    public class IntersectionNode : MapNode
    {
        [System.Runtime.Serialization.OptionalField]
        private bool HasPenalizedTurnsField;

        [System.Runtime.Serialization.OptionalField]
        private bool HasTollsField;

        [System.Runtime.Serialization.OptionalField]
        private NetworkPenalizedTurn[] PenalizedTurnsField;

        [System.Runtime.Serialization.DataMember]
        public bool HasPenalizedTurns
        {
            get
            {
                return this.HasPenalizedTurnsField;
            }
            set
            {
                this.HasPenalizedTurnsField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public bool HasTolls
        {
            get
            {
                return this.HasTollsField;
            }
            set
            {
                this.HasTollsField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public NetworkPenalizedTurn[] PenalizedTurns
        {
            get
            {
                return this.PenalizedTurnsField;
            }
            set
            {
                this.PenalizedTurnsField = value;
            }
        }

        public IntersectionNode()
        {
        }
    }
}
