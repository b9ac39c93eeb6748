using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using EntityTypeAttributes = Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SpeedBracketSet", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class SpeedBracketSet : AggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity
    {
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private string IdentifierField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private string SpeedBracketSetType_TypeField;
        [OptionalField]
        private SpeedBracket[] SpeedBracketsField;

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.SpeedBracketSetEntityTitlePlural,
            TitleSingular = ProjectResources.SpeedBracketSetEntityTitleSingular,
            IconImageSmall = ProjectResources.SpeedBracketSetIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Reporting,
            HasPermissions = true,
            HasImportPermission = false,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = false
        };

        public SpeedBracketSet()
        {
        }

        [DataMember]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return this.IdentifierField; }
            set { this.IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return this.IsDeletedField; }
            set { this.IsDeletedField = value; }
        }

        [DataMember]
        public string SpeedBracketSetType_Type
        {
            get { return this.SpeedBracketSetType_TypeField; }
            set { this.SpeedBracketSetType_TypeField = value; }
        }

        [DataMember]
        public SpeedBracket[] SpeedBrackets
        {
            get { return this.SpeedBracketsField; }
            set { this.SpeedBracketsField = value; }
        }

        public string SpeedBracketValues
        {
            get
            {
                if (this.SpeedBrackets == null || this.SpeedBrackets.Length == 0)
                    return ProjectResources.UnknownCaption;
                var result = "Min - ";
                foreach (var speedBracket in this.SpeedBrackets)
                    result =  result + speedBracket.HighSpeed.Value.ToString() + " - ";

                result = result + "Max[" + this.SpeedBrackets.First().HighSpeed.Unit.ToAbbreviatedLocalizedString() + "]";
                return result;
            }
        }

        public override string ToString()
        {
            return Tools.CompositeModelDescriber.Describe(this);
        }
        public string DisplayName
        {
            get
            {
                return this.ToString();
            }
        }

        [DataMember]
        public SpeedBracketSetType Type
        {
            get
            {
                SpeedBracketSetType type;
                Enum.TryParse(this.SpeedBracketSetType_Type, out type);
                return type;
            }
            set
            {
                this.SpeedBracketSetType_Type = value.ToString();
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SpeedBracketSet.SpeedBracketSetType", Namespace = "http://fenrario.example/apex/DataContracts/")]
        public enum SpeedBracketSetType
        {
            [EnumMember]
            SystemCreated = 0,
            [EnumMember]
            Custom = 1,
        }
    }
}
