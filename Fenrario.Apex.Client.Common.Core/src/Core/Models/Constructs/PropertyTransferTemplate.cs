using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PropertyTransferTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(PropertyExportTemplate))]
    [KnownType(typeof(PropertyImportTemplate))]
    [KnownType(typeof(PropertySendOrderTemplate))]
    public class PropertyTransferTemplate : DomainEntity, IEntityTypeAttributesAware
    {
        [OptionalField]
        private Color ColorField;

        [OptionalField]
        private int LengthField;

        [OptionalField]
        private string MaskField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private int SequenceField;

        [OptionalField]
        private int StartOffSetField;

        [DataMember]
        public Color Color
        {
            get { return ColorField; }
            set { ColorField = value; }
        }

        [DataMember]
        public int Length
        {
            get { return LengthField; }
            set { LengthField = value; }
        }

        [DataMember]
        public string Mask
        {
            get { return MaskField; }
            set { MaskField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember]
        public int Sequence
        {
            get { return SequenceField; }
            set { SequenceField = value; }
        }

        [DataMember]
        public int StartOffSet
        {
            get { return StartOffSetField; }
            set { StartOffSetField = value; }
        }

        /// <summary>
        /// Placeholder EntityTypeAttributes
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.PropertyTransferTemplatePlural,
            TitleSingular = ProjectResources.PropertyTransferTemplateSingular,
            IconImageSmall = ProjectResources.TransferTemplateSetIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Import,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        /// <summary>
        /// This property is added to retain the binding compatibility with the view model.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// This property is added to retain the binding compatibility with the view model.
        /// </summary>
        public string NonaliasedLabel { get; set; }

        /// <summary>
        /// This property is added to retain the binding compatibility with the view model.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// This property is added to retain the binding compatibility with the view model.
        /// </summary>
        public bool IsIdentifier { get; set; }

        public override string ToString()
        {
            return Label;
        }

        #region Validators

        public static StringValidationRule ConstantTextValidator = new StringValidationRule
        {
            MaxLength = 128
        };

        public static StringValidationRule MaskValidator = new StringValidationRule
        {
            MaxLength = 128
        };

        public static IntegerValidationRule StartOffSetValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 9999,
            ValidatedProperty = ProjectResources.StartOffSetCaption
        };

        public static IntegerValidationRule LengthValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 9999,
            ValidatedProperty = ProjectResources.LengthCaption
        };

        #endregion
    }
}
