using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ServicePatternLevel", Namespace = "http://contracts.example/apex/DataContracts/")]
	public class ServicePatternLevel : DomainEntity, IEntityTypeAttributesAware
	{
		[OptionalField]
		private double MinQuantityField;

		[OptionalField]
		private long[] PatternEntityKeysField;

		[DataMember]
		public double MinQuantity
		{
			get { return MinQuantityField; }
			set { MinQuantityField = value; }
		}

		[DataMember]
		public long[] PatternEntityKeys
		{
			get { return PatternEntityKeysField; }
			set { PatternEntityKeysField = value; }
		}

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
            TitlePlural = ProjectResources.ServicePatternLevelEntityTitlePlural,
            TitleSingular = ProjectResources.ServicePatternLevelEntityTitleSingular,
            ImportIconImage = ProjectResources.UnknownStopIconImage16x16,
            IconImageSmall = ProjectResources.UnknownStopIconImage16x16,
            FunctionalGroup = EntityFunctionalGroup.Planning,
            IsCacheable = true,
            HasPermissions = true,
            HasImportOptions = false,
            HasRelatedEntityDisplaySettings = false,
            HasImportPermission = false
        };

        public static DoubleValidationRule MinQuantityValidator = new DoubleValidationRule
        {
            ValidatedProperty = ProjectResources.MinQuantityTitle,
            MinValue = 0.0,
            MaxValue = 9999999.99999999,
            Precision = 0
        };

		public string ServicePatternIdentifiers
		{
			get
			{
			    if (PatternEntityKeys == null)
			    {
			        return string.Empty;
			    }

			    return string.Join(", ", PatternEntityKeys.Select(key =>
			    {
			        var servicePattern = EntityLookupTool.LookupEntityByKey<ServicePattern>(key, false);

			        if (servicePattern == null)
			        {
			            return string.Empty;
			        }

			        return servicePattern.Identifier;
			    }));
			}
		}

        public List<ServicePattern> ServicePatterns
        {
            get
            {
                if (PatternEntityKeys == null)
                {
                    return new List<ServicePattern>();
                }

                return PatternEntityKeys.Select(patternEntityKey => EntityLookupTool.LookupEntityByKey<ServicePattern>(patternEntityKey, false)).ToList();
            }
        }

	    public ServicePatternType PatternType { get; set; }
    }
}
