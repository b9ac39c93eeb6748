using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "WorkerType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class WorkerType : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware
    {
        [OptionalField]
        private bool AllowLaunchOMMInRNMField;

        [OptionalField]
        private WorkerDSDRole DSDRoleField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [DataMember]
        public bool AllowLaunchOMMInRNM
        {
            get { return AllowLaunchOMMInRNMField; }
            set { AllowLaunchOMMInRNMField = value; }
        }

        [DataMember]
        public WorkerDSDRole DSDRole
        {
            get { return DSDRoleField; }
            set { DSDRoleField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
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

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.WorkerTypeEntityTitlePlural,
            TitleSingular = ProjectResources.WorkerTypeEntityTitleSingular,
            IconImageSmall = ProjectResources.WorkerTypeIconImageSmall,
            ImportIconImage = ProjectResources.WorkerTypeImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = true
        };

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
