using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using ModelResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for translating the <see cref="CustomEntityPropertyType" /> represented 
    /// in the database to the qualified client-side enumeration.
    /// </summary>
    public static class CustomEntityPropertyTypeExtensions
    {
        /// <summary>
        /// Returns a localized string representation of the given
        /// 'self' <see cref="CustomEntityPropertyType"/>
        /// considering the current culture info.
        /// </summary>
        /// <param name="self">The <see cref="CustomEntityPropertyType"/> to be
        /// converted to string.</param>
        /// <returns>A localized string representation of the 
        /// <see cref="CustomEntityPropertyType"/>, considering the current culture.</returns>
        public static string ToLocalizedString(this CustomEntityPropertyType self)
        {
            switch (self)
            {
                case CustomEntityPropertyType.Date:
                    return ModelResources.CustomEntityPropertyTypeDateCaption;
                case CustomEntityPropertyType.DateTime:
                    return ModelResources.CustomEntityPropertyTypeDateTimeCaption;
                case CustomEntityPropertyType.Decimal:
                    return ModelResources.CustomEntityPropertyTypeDecimalCaption;
                case CustomEntityPropertyType.Duration:
                    return ModelResources.CustomEntityPropertyTypeDurationCaption;
                case CustomEntityPropertyType.Integer:
                    return ModelResources.CustomEntityPropertyTypeIntegerCaption;
                case CustomEntityPropertyType.Text:
                    return ModelResources.CustomEntityPropertyTypeTextCaption;
                default:
                    return ModelResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Gets a collection of all valid custom entity property types. 
        /// This is used for giving the user a collection to filter with.
        /// </summary>
        /// <value>The custom entity property type collection.</value>
        public static Dictionary<string, CustomEntityPropertyType> CustomEntityPropertyTypeCollection
        {
            get { return EnumeratorTool.GetEnumeratorDictionary<CustomEntityPropertyType>(false, false, false); }
        }

        /// <summary>
        /// To the system type.
        /// </summary>
        /// <param name="self">Returns a .net type to assist in binding to Json object</param>
        /// <returns></returns>
        public static Type ToSystemType(this CustomEntityPropertyType self)
        {
            // DateTime, Decimal and Integer map to nullable types so an unset value can bind as
            // null, while Duration maps to the non-nullable TimeSpan. Date maps to the IDate
            // interface rather than DateTime, and Decimal maps to double?, not decimal.
            switch (self)
            {
                case CustomEntityPropertyType.Date:
                    return typeof(Interfaces.IDate);
                case CustomEntityPropertyType.DateTime:
                    return typeof(DateTime?);
                case CustomEntityPropertyType.Decimal:
                    return typeof(double?);
                case CustomEntityPropertyType.Duration:
                    return typeof(TimeSpan);
                case CustomEntityPropertyType.Integer:
                    return typeof(long?);
                case CustomEntityPropertyType.Text:
                    return typeof(string);
                default:
                    return typeof(object);
            }
        }

        /// <summary>
        /// Builds one rule per property type and tags it with propertyName. The length argument is
        /// used only for Text, as the maximum string length.
        /// </summary>
        public static BaseValidationRule GetValidationRule(this CustomEntityPropertyType self, string propertyName, int length)
        {
            BaseValidationRule validationRule = null;

            if (self == CustomEntityPropertyType.Text)
            {
                validationRule = new StringValidationRule() { MaxLength = length };
            }
            else if (self == CustomEntityPropertyType.Date)
            {
                validationRule = new ShortDateValidationRule();
            }
            else if (self == CustomEntityPropertyType.DateTime)
            {
                validationRule = new DateTimeValidationRule();
            }
            else if (self == CustomEntityPropertyType.Decimal)
            {
                // The bounds allow at most twelve integer digits and two decimal places;
                // 999999999999.99 is the largest value within range.
                validationRule = new DoubleValidationRule() { MinValue = -999999999999.99, MaxValue = 999999999999.99, Precision = 2 };
            }
            else if (self == CustomEntityPropertyType.Duration)
            {
                validationRule = new ServiceTimeValidationRule();
            }
            else if (self == CustomEntityPropertyType.Integer)
            {
                // The bound is ten digits in either direction, well inside the range of long;
                // 9999999999 is inside it and 10000000000 is outside.
                validationRule = new LongValidationRule() { MinValue = -9999999999, MaxValue = 9999999999 };
            }

            // AllowNullValue is set for every type, including Duration, which ToSystemType maps to
            // a non-nullable TimeSpan.
            validationRule.ValidatedProperty = propertyName;
            validationRule.AllowNullValue = true;

            return validationRule;
        }
    }
}
