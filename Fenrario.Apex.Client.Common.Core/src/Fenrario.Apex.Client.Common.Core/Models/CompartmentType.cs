/*
 * Adds entity type metadata, identifier and description validators, and a long-form description
 * for compartment types. By default, instances are visible in all regions. The constructor gives
 * every new instance a ProductTypeRestriction, so that AllowedProductTypeCollection in
 * CompartmentContents can read its Rule directly.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Interfaces;
    using Resources;
    using Tools;
    using Validation;

    public partial class CompartmentType : IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.CompartmentTypeEntityTitlePlural,
            TitleSingular = ProjectResources.CompartmentTypeEntityTitleSingular,
            IconImageSmall = ProjectResources.CompartmentType,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true
        };

        // Validators
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        // Override ToString to describe the CompartmentType model.
        public override string ToString()
        {
            // Uses the long form of the shared entity description.
            return EntityDescriber.Describe(this, useShortForm: false);
        }

        public override bool ShouldDefaultToVisibleInAllRegions() => true;

        // Constructor
        public CompartmentType()
        {
            // Data contract deserialization does not run constructors, so on received objects the
            // restriction comes only from the payload.
            ProductTypeRestriction = new ProductTypeRestriction();
        }
    }
}
