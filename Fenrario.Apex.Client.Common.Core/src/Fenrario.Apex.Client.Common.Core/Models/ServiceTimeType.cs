using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [SuppressMessage("Microsoft.Performance", "CA1818:DoNotConcatenateStringsInsideLoops")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceTimeType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceTimeType : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware
    {
        [OptionalField]
        private Color ColorField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private ServiceTimeTypeServiceTimeDetail[] DetailsField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [DataMember]
        public Color Color
        {
            get { return ColorField; }
            set { ColorField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public ServiceTimeTypeServiceTimeDetail[] Details
        {
            get { return DetailsField; }
            set { DetailsField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set { IsDeletedField = value; }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ServiceTimeTypeEntityTitlePlural,
            TitleSingular = ProjectResources.ServiceTimeTypeEntityTitleSingular,
            IconImageSmall = ProjectResources.ServiceTimeTypeIconImageSmall,
            ImportIconImage = ProjectResources.ServiceTimeTypeImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.ServiceRules,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public override bool ShouldDefaultToVisibleInAllRegions()
        {
            return true;
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }
    }
}
