using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a custom status for an account/site visit
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OnboardCode", Namespace="http://vendor.example/apex/DataContracts/")]
    [Serializable()]
    [DebuggerStepThrough()]
    public partial class OnboardCode : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware {
        
		[NonSerialized()]
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
			IconImageSmall		=  ProjectResources.StopIconImageSmall,
			ImportIconImage		=  ProjectResources.StopIconImageSmall,
			TitlePlural			=  ProjectResources.OnboardCodeEntityTitlePlural,
			TitleSingular		=  ProjectResources.OnboardCodeEntityTitleSingular,
			FunctionalGroup		=  EntityFunctionalGroup.Import,
			HasImportOptions	=  false,
			HasPermissions      =  true,
			IsCacheable         =  true,
			HasRelatedEntityDisplaySettings = false,
		}; 

		[NonSerialized]
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
		[NonSerialized]
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
		
        /// <summary>
        /// Description for the 'Onboard Code'
        /// </summary>
        [DataMember()]
        public string Description { get; set; }
        
        /// <summary>
        /// Identifier for the 'Onboard Code'
        /// </summary>
        [DataMember()]
        public string Identifier { get; set; }

        [DataMember()]
        public string OnboardCodeType_Type { get; set; }
        [DataMember()]
        public OnboardCodeType Type
        {
            get
            {
                OnboardCodeType result;
                Enum.TryParse(OnboardCodeType_Type, out result);
                return result;
            }
            set
            {
                OnboardCodeType_Type = value.ToString();
            }
        }
        /// <summary>
        /// Indicates whether the customer paid for this item
        /// </summary>
        [DataMember()]
        public bool Paid { get; set; }

        public string LocalizedType
        {
            get
            {
                return Type.ToLocalizedString();
            }
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }
    }
}
