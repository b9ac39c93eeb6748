namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkSplitArcInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataC" +
        "ontracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NetworkSplitArcInfo : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkInstanceID OldInstanceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkArc SplitArcField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkInstanceID OldInstanceID {
            get {
                return this.OldInstanceIDField;
            }
            set {
                this.OldInstanceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArc SplitArc {
            get {
                return this.SplitArcField;
            }
            set {
                this.SplitArcField = value;
            }
        }
    }
    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveArcsCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataC" +
        "ontracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveArcsCriteria : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AddressCriteria AddressCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxNumberArcsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SpatialCriteria SpatialCriteriaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressCriteria AddressCriteria {
            get {
                return this.AddressCriteriaField;
            }
            set {
                this.AddressCriteriaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxNumberArcs {
            get {
                return this.MaxNumberArcsField;
            }
            set {
                this.MaxNumberArcsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SpatialCriteria SpatialCriteria {
            get {
                return this.SpatialCriteriaField;
            }
            set {
                this.SpatialCriteriaField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpatialCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataC" +
        "ontracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpatialCriteria : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ClosestPointCriteria ClosestPointCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FollowByNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TileZoomLevelScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Viewport ViewportField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClosestPointCriteria ClosestPointCriteria {
            get {
                return this.ClosestPointCriteriaField;
            }
            set {
                this.ClosestPointCriteriaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FollowByName {
            get {
                return this.FollowByNameField;
            }
            set {
                this.FollowByNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TileZoomLevelScale {
            get {
                return this.TileZoomLevelScaleField;
            }
            set {
                this.TileZoomLevelScaleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Viewport Viewport {
            get {
                return this.ViewportField;
            }
            set {
                this.ViewportField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveDeltaMapEditsResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.D" +
        "ataContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveDeltaMapEditsResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveEditOperationsCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.D" +
        "ataContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveEditOperationsCriteria : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BeginDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkEditOperationSource_SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkEditOperationStatusFlags_StatusTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SpatialCriteria SpatialCriteriaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BeginDate {
            get {
                return this.BeginDateField;
            }
            set {
                this.BeginDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkEditOperationSource_Source {
            get {
                return this.NetworkEditOperationSource_SourceField;
            }
            set {
                this.NetworkEditOperationSource_SourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkEditOperationStatusFlags_StatusTypes {
            get {
                return this.NetworkEditOperationStatusFlags_StatusTypesField;
            }
            set {
                this.NetworkEditOperationStatusFlags_StatusTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SpatialCriteria SpatialCriteria {
            get {
                return this.SpatialCriteriaField;
            }
            set {
                this.SpatialCriteriaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkEditOperationSource Source {
            get {
                NetworkEditOperationSource value;
                Enum.TryParse(this.NetworkEditOperationSource_Source, out value);
                return value;
            }
            set {
                this.NetworkEditOperationSource_Source = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkEditOperationStatusFlags StatusTypes {
            get {
                NetworkEditOperationStatusFlags value;
                Enum.TryParse(this.NetworkEditOperationStatusFlags_StatusTypes, out value);
                return value;
            }
            set {
                this.NetworkEditOperationStatusFlags_StatusTypes = value.ToString();
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveFullMapEditsResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Da" +
        "taContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveFullMapEditsResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveGeocodeCandidateOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapp" +
        "ing.DataContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveGeocodeCandidateOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GeocodeOptions GeocodingOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxArcCandidatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxPOICandidatesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeOptions GeocodingOptions {
            get {
                return this.GeocodingOptionsField;
            }
            set {
                this.GeocodingOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxArcCandidates {
            get {
                return this.MaxArcCandidatesField;
            }
            set {
                this.MaxArcCandidatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxPOICandidates {
            get {
                return this.MaxPOICandidatesField;
            }
            set {
                this.MaxPOICandidatesField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveNodesCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Da" +
        "taContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveNodesCriteria : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapNodeTypeFlags_NodeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TileZoomLevelScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Viewport ViewportField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapNodeTypeFlags_NodeType {
            get {
                return this.MapNodeTypeFlags_NodeTypeField;
            }
            set {
                this.MapNodeTypeFlags_NodeTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TileZoomLevelScale {
            get {
                return this.TileZoomLevelScaleField;
            }
            set {
                this.TileZoomLevelScaleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Viewport Viewport {
            get {
                return this.ViewportField;
            }
            set {
                this.ViewportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MapNodeTypeFlags NodeType {
            get {
                MapNodeTypeFlags value;
                Enum.TryParse(this.MapNodeTypeFlags_NodeType, out value);
                return value;
            }
            set {
                this.MapNodeTypeFlags_NodeType = value.ToString();
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveTravelPathsAndPolygonsCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapp" +
        "ing.DataContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrieveTravelPathsAndPolygonsCriteria : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ClosestPointCriteria ClosestPointCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Viewport ViewportField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClosestPointCriteria ClosestPointCriteria {
            get {
                return this.ClosestPointCriteriaField;
            }
            set {
                this.ClosestPointCriteriaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Viewport Viewport {
            get {
                return this.ViewportField;
            }
            set {
                this.ViewportField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteShield", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.Da" +
        "taContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RouteShield : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryISO3AbbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] GuiBitmapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryISO3Abbr {
            get {
                return this.CountryISO3AbbrField;
            }
            set {
                this.CountryISO3AbbrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] GuiBitmap {
            get {
                return this.GuiBitmapField;
            }
            set {
                this.GuiBitmapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionName {
            get {
                return this.RegionNameField;
            }
            set {
                this.RegionNameField = value;
            }
        }
    }
}
