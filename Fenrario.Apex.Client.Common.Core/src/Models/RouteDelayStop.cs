using System;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RouteDelayStop", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class RouteDelayStop : NonServiceableStop
    {
        [System.Runtime.Serialization.OptionalField]
        private string DelayLocationDescriptionField;

        [System.Runtime.Serialization.OptionalField]
        private System.Nullable<long> DelayLocationEntityKeyField;

        [System.Runtime.Serialization.OptionalField]
        private string DelayLocationIdentifierField;

        [System.Runtime.Serialization.DataMemberAttribute]
        public string DelayLocationDescription
        {
            get
            {
                return DelayLocationDescriptionField;
            }
            set
            {
                DelayLocationDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Nullable<long> DelayLocationEntityKey
        {
            get
            {
                return DelayLocationEntityKeyField;
            }
            set
            {
                DelayLocationEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string DelayLocationIdentifier
        {
            get
            {
                return DelayLocationIdentifierField;
            }
            set
            {
                DelayLocationIdentifierField = value;
            }
        }

        public override string ToString()
        {
            return ProjectResources.RouteDelayCaption;
        }

        public System.Drawing.Bitmap SmallImageIcon
        {
            get
            {
                return ProjectResources.RouteDelayImageIconSmall;
            }
        }

       
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.NonServiceableStopTitlePlural,
            TitleSingular = ProjectResources.NonServiceableStopTitleSingular,
            IconImageSmall = ProjectResources.RouteDelayImageIconSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
        };
    }
}
