/*
 * Adds the carrier's entity type metadata and three static string validators, each a private
 * StringValidationRule subclass whose Expression is a regular expression built from its MaxLength.
 * The validators are static, so they and their Required flags are shared by every Carrier.
 * UpdateDotNumberValidatorRequired and UpdateCanadianRegistrationNumberValidatorRequired therefore
 * change the rule for all instances at once.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Validation;

    public partial class Carrier : IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.CarrierTitlePlural,
            TitleSingular = ProjectResources.CarrierTitleSingular,
            IconImageSmall = ProjectResources.CarrierIconImageSmall,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = true
        };

        public static StringValidationRule CarrierNameValidator = new CarrierNameValidationRule
        {
            Required = true,
            MaxLength = 50,
            ValidatedProperty = ProjectResources.CarrierNameTitle
        };

        public static StringValidationRule DotNumberValidator = new DotNumberValidationRule
        {
            Required = true,
            MaxLength = 9,
            ValidatedProperty = ProjectResources.DotNumberTitle
        };

        public static StringValidationRule CanadianRegistrationNumberValidator = new CanadianRegistrationNumberValidationRule
        {
            Required = false,
            MaxLength = 20,
            ValidatedProperty = ProjectResources.CanadianRegistrationNumberTitle
        };

        private class CarrierNameValidationRule : StringValidationRule
        {
            public override string Expression
            {
                get
                {
                    int minLength = 3;
                    // With MaxLength 50 this yields ".{3,50}", three to fifty characters of any
                    // kind; the doubled braces produce literal braces in the interpolated string.
                    return $".{{{minLength},{MaxLength}}}";
                }
            }
        }

        private class DotNumberValidationRule : StringValidationRule
        {
            /// <summary>
            /// With MaxLength 9 this gives "\d{3,9}", three to nine digits.
            /// </summary>
            public override string Expression => $@"\d{{3,{MaxLength}}}";
        }

        private class CanadianRegistrationNumberValidationRule : StringValidationRule
        {
            /// <summary>
            /// Accepts any run of characters except &lt;, &gt;, &amp;, double quote and single
            /// quote; the pattern itself sets no length limit.
            /// </summary>
            public override string Expression => @"[^<>&""']*";
        }
    }
}
