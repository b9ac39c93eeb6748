using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FormControl", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [Serializable]
    public class FormControl: BusinessUnitBasedAggregateRootEntity
    {
        [OptionalField]
        private string DynamicPickListSourceEntity_SourceEntityField;

        [OptionalField]
        private string FormControlResponseType_ResponseTypeField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsCannedField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private bool IsHiddenField;

        [OptionalField]
        private decimal? MaxValueField;

        [OptionalField]
        private decimal? MinValueField;

        [OptionalField]
        private string PropertyNameField;

        [OptionalField]
        private FormControlResponseOption[] ResponseOptionsField;

        [OptionalField]
        private string TextField;

        [OptionalField]
        private string ValidationRegularExpressionField;

        public FormControl() : base()
        {
        }

        [DataMember]
        public string DynamicPickListSourceEntity_SourceEntity
        {
            get => this.DynamicPickListSourceEntity_SourceEntityField;

            set => this.DynamicPickListSourceEntity_SourceEntityField = value;
        }

        [DataMember]
        public string FormControlResponseType_ResponseType
        {
            get => this.FormControlResponseType_ResponseTypeField;

            set => this.FormControlResponseType_ResponseTypeField = value;
        }

        [DataMember]
        public string Identifier
        {
            get => this.IdentifierField;

            set => this.IdentifierField = value;
        }

        [DataMember]
        public bool IsCanned
        {
            get => this.IsCannedField;

            set => this.IsCannedField = value;
        }

        [DataMember]
        public bool IsDeleted
        {
            get => this.IsDeletedField;

            set => this.IsDeletedField = value;
        }

        [DataMember]
        public bool IsHidden
        {
            get => this.IsHiddenField;

            set => this.IsHiddenField = value;
        }

        [DataMember]
        public decimal? MaxValue
        {
            get => this.MaxValueField;

            set => this.MaxValueField = value;
        }

        [DataMember]
        public decimal? MinValue
        {
            get => this.MinValueField;

            set => this.MinValueField = value;
        }

        [DataMember]
        public string PropertyName
        {
            get => this.PropertyNameField;

            set => this.PropertyNameField = value;
        }

        [DataMember]
        public FormControlResponseOption[] ResponseOptions
        {
            get => this.ResponseOptionsField;

            set => this.ResponseOptionsField = value;
        }

        [DataMember]
        public string Text
        {
            get => this.TextField;

            set => this.TextField = value;
        }

        [DataMember]
        public string ValidationRegularExpression
        {
            get => this.ValidationRegularExpressionField;

            set => this.ValidationRegularExpressionField = value;
        }

        [DataMember]
        public DynamicPickListSourceEntity SourceEntity
        {
            get
            {
                DynamicPickListSourceEntity parsedValue;

                Enum.TryParse(this.DynamicPickListSourceEntity_SourceEntity, out parsedValue);
                return parsedValue;
            }
            set => this.DynamicPickListSourceEntity_SourceEntity = value.ToString();
        }

        [DataMember]
        public FormControlResponseType ResponseType
        {
            get
            {
                FormControlResponseType parsedValue;

                Enum.TryParse(this.FormControlResponseType_ResponseType, out parsedValue);
                return parsedValue;
            }
            set => this.FormControlResponseType_ResponseType = value.ToString();
        }
    }
}
