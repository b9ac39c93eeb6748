using System;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UnknownStop", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class UnknownStop : NonServiceableStop
    {
        [System.Runtime.Serialization.OptionalField]
        private Address AddressField;

        [System.Runtime.Serialization.OptionalField]
        private string NearbyPOIField;

        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<int> SequenceNumberField;

        [System.Runtime.Serialization.OptionalField]
        private bool UnknownNeedsAttentionField;

        [System.Runtime.Serialization.DataMemberAttribute]
        public Address Address
        {
            get
            {
                return AddressField;
            }
            set
            {
                AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string NearbyPOI
        {
            get
            {
                return NearbyPOIField;
            }
            set
            {
                NearbyPOIField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<int> SequenceNumber
        {
            get
            {
                return SequenceNumberField;
            }
            set
            {
                SequenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool UnknownNeedsAttention
        {
            get
            {
                return UnknownNeedsAttentionField;
            }
            set
            {
                UnknownNeedsAttentionField = value;
            }
        }

        public override string ToString()
        {
            return EntityTypeAttributes.TitleSingular;
        }

        Location _unknownLocation;
        public Location UnknownLocation
        {
            get
            {
                if (null == _unknownLocation)
                {
                    _unknownLocation = new Location
                    {
                        Address = Address,
                        Description = GetDescription(),
                        Identifier = "?",
                    };
                }
                return _unknownLocation;
            }
        }

        string GetDescription()
        {
            if (!string.IsNullOrEmpty(NearbyPOI))
            {
                return string.Format(ProjectResources.UnknownStopPOIDescriptionFormat, NearbyPOI);
            }
            return ProjectResources.UnknownStopTitleSingular;
        }
        

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UnknownStopTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UnknownStopTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UnknownStopIconImage16x16,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
        };
    }
}
