/*
 * Adds display, validation and entity-metadata members to the generated type pairing a source
 * service location with a destination one.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class ServiceLocationSubstitution: RegionBasedAggregateRootEntity, IEntityTypeAttributesAware {
		/// <summary>
		/// Display text is the source identifier alone, so this returns null when that property is
		/// unset.
		/// </summary>
		public override string ToString() {
			return SourceServiceLocationIdentifier;
		}

		/// <summary>
		/// The two identifier validators differ only in the resource title assigned to
		/// ValidatedProperty; these statics are built once for the type and shared by every
		/// instance.
		/// </summary>
		public static IdentifierValidationRule DestinationServiceLocationIdentifierValidator = new IdentifierValidationRule {ValidatedProperty = Resources.ProjectResources.NewServiceLocationIdentifierTitle };
		public static DescriptionValidationRule DestinationServiceLocationDescriptionValidator = new DescriptionValidationRule( );
		public static IdentifierValidationRule SourceServiceLocationIdentifierValidator = new IdentifierValidationRule { ValidatedProperty = Resources.ProjectResources.OriginalServiceLocationIdentifierTitle };
		public static DescriptionValidationRule SourceServiceLocationDescriptionValidator = new DescriptionValidationRule( );

		/// <summary>
		/// Static metadata for the entity: grouped under Accounts, permission-controlled and
		/// smart-searchable, with no import options and no caching.
		/// </summary>
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes {
			TitlePlural = Resources.ProjectResources.ServiceLocationSubstitutionEntityTitlePlural,
			TitleSingular = Resources.ProjectResources.ServiceLocationSubstitutionEntityTitleSingular,
			IconImageSmall = Resources.ProjectResources.ServiceLocationSubstitutionIconImageSmall,
			ImportIconImage = Resources.ProjectResources.ServiceLocationSubstitutionImportIconImage,
			FunctionalGroup = EntityFunctionalGroup.Accounts,
			HasPermissions = true,
			HasImportOptions = false,
			IsCacheable = false,
			IsSmartSearchable = true
		};
	}
}
