using System;
using System.Dynamic;
using System.Windows;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RestrictedStop", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class RestrictedStop : NonServiceableStop
    {
        [System.Runtime.Serialization.OptionalField]
        private Address RestrictedLocationAddressField;

        [System.Runtime.Serialization.OptionalField]
        private string RestrictedLocationDescriptionField;

        [System.Runtime.Serialization.OptionalField]
        private long RestrictedLocationEntityKeyField;

        [System.Runtime.Serialization.OptionalField]
        private string RestrictedLocationIdentifierField;

        [System.Runtime.Serialization.OptionalField]
        private bool RestrictedLocationIsDeletedField;

        [System.Runtime.Serialization.DataMemberAttribute]
        public Address RestrictedLocationAddress
        {
            get
            {
                return RestrictedLocationAddressField;
            }
            set
            {
                RestrictedLocationAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string RestrictedLocationDescription
        {
            get
            {
                return RestrictedLocationDescriptionField;
            }
            set
            {
                RestrictedLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public long RestrictedLocationEntityKey
        {
            get
            {
                return RestrictedLocationEntityKeyField;
            }
            set
            {
                RestrictedLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string RestrictedLocationIdentifier
        {
            get
            {
                return RestrictedLocationIdentifierField;
            }
            set
            {
                RestrictedLocationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RestrictedLocationIsDeleted
        {
            get
            {
                return RestrictedLocationIsDeletedField;
            }
            set
            {
                RestrictedLocationIsDeletedField = value;
            }
        }

        public override string ToString()
        {
            return EntityTypeAttributes.TitleSingular;
        }

        RestrictedLocation _restrictedLocation;
        public RestrictedLocation RestrictedLocation
        {
            get
            {
                // not in DB covering case where Location was born freshly thru RestrictedLocation setter, no intention to save to DB
                if (null == _restrictedLocation && Type == ClientStopType.RestrictedStop) 
                {
                    _restrictedLocation = new RestrictedLocation
                                              {
                                                  EntityKey = RestrictedLocationEntityKey,
                                                  Address = RestrictedLocationAddress,
                                                  Description = RestrictedLocationDescription,
                                                  Identifier = RestrictedLocationIdentifier,
                                                  IsDeleted = RestrictedLocationIsDeleted
                                              };
                }
                return _restrictedLocation;
            }
            set
            {
                _restrictedLocation = value;
                RestrictedLocationAddress = _restrictedLocation.Address;
                RestrictedLocationDescription = _restrictedLocation.Description;
                RestrictedLocationEntityKey = _restrictedLocation.EntityKey;
                RestrictedLocationIdentifier = _restrictedLocation.Identifier;
                Location = value;
            }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RestrictedStopTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RestrictedStopTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RestrictedStopIconImage16x16,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
        };
    }
}
