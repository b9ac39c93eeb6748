using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ServicePatternSet", Namespace = "http://contracts.example/apex/DataContracts/")]
	public class ServicePatternSet : BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
	{
		[OptionalField]
		private Color ColorField;

		[OptionalField]
		private string DescriptionField;

		[OptionalField]
		private string IdentifierField;

		[OptionalField]
		private ServicePatternLevel[] LevelsField;

		[OptionalField]
		private int NumberOfTimeUnitsField;

		[OptionalField]
		private string ServicePatternType_PatternTypeField;

		[OptionalField]
		private string TimeUnit_TimeUnitTypeField;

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
		public string Identifier
		{
			get { return IdentifierField; }
			set { IdentifierField = value; }
		}

		[DataMember]
		public ServicePatternLevel[] Levels
		{
			get { return LevelsField; }
			set { LevelsField = value; }
		}

		[DataMember]
		public int NumberOfTimeUnits
		{
			get { return NumberOfTimeUnitsField; }
			set { NumberOfTimeUnitsField = value; }
		}

		[DataMember]
		public string ServicePatternType_PatternType
		{
			get { return ServicePatternType_PatternTypeField; }
			set { ServicePatternType_PatternTypeField = value; }
		}

		[DataMember]
		public string TimeUnit_TimeUnitType
		{
			get { return TimeUnit_TimeUnitTypeField; }
			set { TimeUnit_TimeUnitTypeField = value; }
		}

		[DataMember]
		public ServicePatternType PatternType
		{
			get
			{
				ServicePatternType patternType;
				Enum.TryParse(ServicePatternType_PatternType, out patternType);
				return patternType;
			}
			set { ServicePatternType_PatternType = value.ToString(); }
		}

		[DataMember]
		public TimeUnit TimeUnitType
		{
			get
			{
				TimeUnit timeUnitType;
				Enum.TryParse(TimeUnit_TimeUnitType, out timeUnitType);
				return timeUnitType;
			}
			set { TimeUnit_TimeUnitType = value.ToString(); }
		}

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
		    TitlePlural = ProjectResources.ServicePatternSetEntityTitlePlural,
			TitleSingular = ProjectResources.ServicePatternSetEntityTitleSingular,
		    IconImageSmall = ProjectResources.ServicePatternSetIconImage,
		    ImportIconImage = ProjectResources.TimeWindowTypeImportIconImage,
		    FunctionalGroup = EntityFunctionalGroup.Planning,
			HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
		    HasImportPermission = false,
	    };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public string LocalizedPatternType
        {
            get { return PatternType.ToLocalizedString(); }
        }

		public void SetLevels(ServicePatternLevel[] newLevels, ServicePatternLevel[] originalLevels)
		{
			var finalLevels = new List<ServicePatternLevel>();

			foreach (ServicePatternLevel finalLevel in newLevels)
			{
				if (finalLevel.Action != ActionType.Delete)
				{
					finalLevels.Add(new ServicePatternLevel()
						{
							Action = ActionType.Add,
							
							MinQuantity = finalLevel.MinQuantity,
							PatternEntityKeys = finalLevel.PatternEntityKeys
						});
				}
			}

			if (originalLevels != null)
			{
				foreach (ServicePatternLevel level in originalLevels)
				{
					level.Action = ActionType.Delete;
					finalLevels.Add(level);
				}
			}

			Levels = finalLevels.ToArray();
		}

		public override string ToString()
		{
		    return EntityDescriber.Describe(this);
		}
	}
}
