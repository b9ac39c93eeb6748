namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomForm", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class CustomForm : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentRule[] AssignmentRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomFormType_FormTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableSafeToOperateQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.FormControlAssignment[] FormControlsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHiddenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsedForIntegrationField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentRule[] AssignmentRules {
            get {
                return this.AssignmentRulesField;
            }
            set {
                this.AssignmentRulesField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomFormType_FormType {
            get {
                return this.CustomFormType_FormTypeField;
            }
            set {
                this.CustomFormType_FormTypeField = value;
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
        public bool EnableSafeToOperateQuestion {
            get {
                return this.EnableSafeToOperateQuestionField;
            }
            set {
                this.EnableSafeToOperateQuestionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.FormControlAssignment[] FormControls {
            get {
                return this.FormControlsField;
            }
            set {
                this.FormControlsField = value;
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

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHidden {
            get {
                return this.IsHiddenField;
            }
            set {
                this.IsHiddenField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRequired {
            get {
                return this.IsRequiredField;
            }
            set {
                this.IsRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsedForIntegration {
            get {
                return this.UsedForIntegrationField;
            }
            set {
                this.UsedForIntegrationField = value;
            }
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        [DataMember]
        public Fenrario.Apex.Client.Common.Core.Models.CustomFormType FormType
        {
            get
            {
                CustomFormType parsedResult;
                Enum.TryParse<CustomFormType>(CustomFormType_FormType, out parsedResult);
                return parsedResult;
            }
            set
            {
                CustomFormType_FormType = value.ToString();
            }
        }
        
        // Provides data binding support for EntityTypeAttributes via XAML
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.CustomFormsEntityTitlePlural,
            TitleSingular = ProjectResources.CustomFormsEntityTitleSingular,
            IconImageSmall = ProjectResources.CannotDropImage,
            HasImportOptions = false,
            IsCacheable = false,
            HasPermissions = false,
            HasRelatedEntityDisplaySettings = false
        };
    }
}
