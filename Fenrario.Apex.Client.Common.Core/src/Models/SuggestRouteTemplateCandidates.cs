using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SuggestRouteTemplateCandidates", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class SuggestRouteTemplateCandidates : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private long[] EntityKeysField;
        [OptionalField]
        private string SuggestRouteTemplateCandidates_EntityType_TypeField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public long[] EntityKeys
        {
            get { return EntityKeysField; }
            set { EntityKeysField = value; }
        }

        [DataMember]
        public string SuggestRouteTemplateCandidates_EntityType_Type
        {
            get { return SuggestRouteTemplateCandidates_EntityType_TypeField; }
            set { SuggestRouteTemplateCandidates_EntityType_TypeField = value; }
        }

        [DataMember]
        public EntityType Type
        {
            get
            {
                EntityType type;
                Enum.TryParse(SuggestRouteTemplateCandidates_EntityType_Type, out type);
                return type;
            }
            set { SuggestRouteTemplateCandidates_EntityType_Type = value.ToString(); }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SuggestRouteTemplateCandidates.EntityType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum EntityType
        {
            [EnumMember]
            RouteTemplate = 0,
            [EnumMember]
            RouteTemplateSet = 1,
        }
    }
}
