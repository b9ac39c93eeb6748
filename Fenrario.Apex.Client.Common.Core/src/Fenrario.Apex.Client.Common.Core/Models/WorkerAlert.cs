namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Validation;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerAlert", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class WorkerAlert : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlertTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.WorkerAlertAssignmentRule[] AssignmentRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlertText {
            get {
                return this.AlertTextField;
            }
            set {
                this.AlertTextField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WorkerAlertAssignmentRule[] AssignmentRules {
            get {
                return this.AssignmentRulesField;
            }
            set {
                this.AssignmentRulesField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        // Provides data binding support for EntityTypeAttributes via XAML
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.WorkerAlertEntityTitlePlural,
            TitleSingular = ProjectResources.WorkerAlertEntityTitleSingular,
            IconImageSmall = ProjectResources.WorkerAlertIconSmall,
            ImportIconImage = ProjectResources.WorkerAlertIconSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = true
        };
        
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule { MaxLength = 32 };
        
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        
        public static StringValidationRule AlertTextValidator = new StringValidationRule { MaxLength = 255, Required = true, AllowNullValue = false, ValidatedProperty = ProjectResources.AlertTextTitle };
    }
}
