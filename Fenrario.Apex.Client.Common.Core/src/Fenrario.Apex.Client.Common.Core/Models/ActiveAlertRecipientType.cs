using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipientType", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ActiveAlertRecipientType : BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType.AdditionalField AdditionalField1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType.AdditionalField AdditionalField2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType.AdditionalField AdditionalField3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan AlertSendTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlwaysShowOrderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan LookAheadPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan LookBackPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowWorkerInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientTypeTemplate[] TemplatesField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType.AdditionalField AdditionalField1 {
            get {
                return this.AdditionalField1Field;
            }
            set {
                this.AdditionalField1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType.AdditionalField AdditionalField2 {
            get {
                return this.AdditionalField2Field;
            }
            set {
                this.AdditionalField2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType.AdditionalField AdditionalField3 {
            get {
                return this.AdditionalField3Field;
            }
            set {
                this.AdditionalField3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AlertSendTime {
            get {
                return this.AlertSendTimeField;
            }
            set {
                this.AlertSendTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlwaysShowOrderNumber {
            get {
                return this.AlwaysShowOrderNumberField;
            }
            set {
                this.AlwaysShowOrderNumberField = value;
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan LookAheadPeriod {
            get {
                return this.LookAheadPeriodField;
            }
            set {
                this.LookAheadPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan LookBackPeriod {
            get {
                return this.LookBackPeriodField;
            }
            set {
                this.LookBackPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowWorkerInformation {
            get {
                return this.ShowWorkerInformationField;
            }
            set {
                this.ShowWorkerInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientTypeTemplate[] Templates {
            get {
                return this.TemplatesField;
            }
            set {
                this.TemplatesField = value;
            }
        }


        public int LookBackDays { get { return LookBackPeriod.Days; } }

        public int LookAheadDays { get { return LookAheadPeriod.Days; } }

        public override string ToString() { return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false); }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes {
          TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ActiveAlertRecipientTypeEntityTitlePlural,
          TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ActiveAlertRecipientTypeEntityTitleSingular,
          ImportIconImage = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ActiveAlertRecipientTypeIconImage,
          IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ActiveAlertRecipientTypeIconImage,
          FunctionalGroup = EntityFunctionalGroup.ActiveAlert,
          HasPermissions = true,
          HasImportOptions = false,
          IsCacheable = true,
          HasRelatedEntityDisplaySettings = false,
          HasImportPermission = false
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static IntegerValidationRule LookBackDaysValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 10, ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LookBackDaysTitle };

        public static IntegerValidationRule LookAheadDaysValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 10, ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.LookAheadDaysTitle };

        public static StringValidationRule TitleValidator = new StringValidationRule { MaxLength = 32, ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ActiveAlertRecipientTypeAdditionalFieldTypeTitleCaption };

        public static HourMinuteStringValidationRule AlertSendTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.AlertSendTimeTitle };
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipientType.AdditionalField", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class AdditionalField : DataTransferObject {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string ActiveAlertRecipientTypeAdditionalFieldType_TypeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string CustomEntityPropertyNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string TitleField;
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string ActiveAlertRecipientTypeAdditionalFieldType_Type {
                get {
                    return this.ActiveAlertRecipientTypeAdditionalFieldType_TypeField;
                }
                set {
                    this.ActiveAlertRecipientTypeAdditionalFieldType_TypeField = value;
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string CustomEntityPropertyName {
                get {
                    return this.CustomEntityPropertyNameField;
                }
                set {
                    this.CustomEntityPropertyNameField = value;
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Title {
                get {
                    return this.TitleField;
                }
                set {
                    this.TitleField = value;
                }
            }
            
            /// <remarks/>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientTypeAdditionalFieldType Type { 
                get {
                    ActiveAlertRecipientTypeAdditionalFieldType result;
                    Enum.TryParse(ActiveAlertRecipientTypeAdditionalFieldType_Type, out result);
                    return result;
                }
                set {
                    ActiveAlertRecipientTypeAdditionalFieldType_Type = value.ToString(); 
                }
            }
        }
    }
}
