using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Validation
{

    /// <summary>
    /// Base, handles checking for empty required fields.
    /// </summary>
    public class BaseValidationRule : ValidationRule
    {
        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public virtual string Expression
        {
            get { return string.Empty; }
        }

        public bool AllowNullValue { get; set; }

        /// <summary>
        /// Gets or sets the name of the property being validated.
        /// </summary>
        public string ValidatedProperty { get; set; }
        /// <summary>
        /// Generic error message include fieldname.
        /// </summary>
        public virtual string ErrorText
        {
            get
            {
                return String.Format(ProjectResources.ValidationErrorTextFormat, ValidatedProperty);
            }
        }

        /// <summary>
        /// Get the cache key name for a given descriptor.
        /// </summary>
        public static string GetValidatorName(string descriptorName)
        {
            // Dots are stripped: "Quantities.Size1" becomes "QuantitiesSize1Validator". A null
            // name throws.
            return descriptorName.Replace(".", "") + "Validator";
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Any non-null value passes. Null passes only with AllowNullValue, so subclasses
            // forward null here to reuse that rule.
            if (value != null || AllowNullValue == true)
            {
                return new ValidationResult(true, null);
            }

            string errMsg = string.Format(ProjectResources.PropertyCannotBeNullMessage, ValidatedProperty);
            return new ValidationResult(false, errMsg);
        }
    }

    /// <summary>
    /// LongValidationRule validates values assigned to long values.
    /// </summary>
    public class LongValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets or sets the maximum value this value can hold, null indicates unbounded.
        /// </summary>
        public long? MaxValue { get; set; }
        /// <summary>
        /// Gets or sets the minimum value this value can hold, null indicates unbounded.
        /// </summary>
        public long? MinValue { get; set; }
        /// <summary>
        /// Gets or sets whether the separator should be omitted or not.
        /// </summary>
        public bool HideSeparator { get; set; }

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                StringBuilder expr = new StringBuilder();

                // A null MaxValue compares false, so the expression falls back to "n". Example:
                // MaxValue 99999 gives log10 ≈ 4.99, so n = 5 and the expression is "#,###0".
                // MaxValue 1 to 9 gives n = 1 and just "0".
                if (MaxValue > 0)
                {
                    // Get the number of digits in max value 
                    int n = (int)(Math.Floor(Math.Log10((double)(MaxValue))) + 1);
                    if (n == 1)
                        expr.Append("0");
                    else
                    {
                        if (HideSeparator)
                            expr.Append("#");
                        else
                            expr.Append("#,");

                        for (int i = 1; i < n - 1; i++)
                            expr.Append("#");

                        expr.Append("0");
                    }
                }
                else
                    expr.Append("n");

                // A null MinValue also compares false, so the trailing ";" is added only for a
                // non-null, non-negative minimum.
                if (MinValue >= 0)
                {
                    expr.Append(";");
                }

                return expr.ToString();
            }
        }

        /// <summary>
        /// Run the actual validation.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return base.Validate(value, cultureInfo);
            }

            long lValue;
            // Any value is parsed through its string form, so a boxed number or a digit string
            // passes. A fractional value such as 2.5 becomes "2.5" and fails, as does anything
            // outside the long range. Both conversions use the current culture; the cultureInfo
            // argument is not read.
            bool isLong = long.TryParse(Convert.ToString(value), out lValue);
            if (!isLong)
            {
                string lErrMsg = String.Format(ProjectResources.X0IsNotIntegerValue, value, ValidatedProperty);
                return new ValidationResult(false, lErrMsg);
            }

            // A null bound means unbounded on that side. When both are set, one combined "between"
            // message is used for either violation.
            if ((MaxValue != null) || (MinValue != null))
            {
                // Only one value defined, which is MinValue
                if (MaxValue == null)
                {
                    if (lValue < MinValue)
                    {
                        string lErrMsg = String.Format(ProjectResources.X0MustBeGreaterThanOrEqualToX1, ValidatedProperty, MinValue);
                        return new ValidationResult(false, lErrMsg);
                    }
                }
                // Only one value defined, which is MaxValue
                else if (MinValue == null)
                {
                    if (lValue > MaxValue)
                    {
                        string lErrMsg = String.Format(ProjectResources.X0MustBeLessThanOrEqualToX1, ValidatedProperty, MaxValue);
                        return new ValidationResult(false, lErrMsg);
                    }
                }
                // Both values defined
                else if ((lValue < MinValue) || (lValue > MaxValue))
                {
                    string lErrMsg = String.Format(ProjectResources.X0MustBeBetweenX1AndX2, ValidatedProperty, MinValue, MaxValue);
                    return new ValidationResult(false, lErrMsg);
                }
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// Validation rule for <c>Minute:Second</c> string value.
    /// </summary>
    public class MinuteSecondStringValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get { return "mm:ss"; }
        }
    }

    /// <summary>
    /// Validation rule for a phone number.
    /// </summary>
    public class PhoneNumberValidationRule : RequiredValidationRule
    {
        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        private string _expression;

        public override string Expression
        {
            get
            {
                // The expression is built on first read and cached, so setting Required afterwards
                // does not change it. PhoneNumberMaxLength is a resource string and must parse as
                // an integer, or Convert.ToInt32 throws.
                if (_expression == null)
                {
                    // Get the max length
                    int maxLength = Convert.ToInt32(ProjectResources.PhoneNumberMaxLength);

                    StringBuilder expr = new StringBuilder(ProjectResources.PhoneNumberRegEx);
                    // Required demands at least one repetition: for a max length of 20 this
                    // appends "{1,20}", otherwise "{0,20}".
                    expr.Append(Required ? "{1," : "{0,");
                    expr.AppendFormat("{0}", maxLength);
                    expr.Append("}");
                    _expression = expr.ToString();
                }

                return _expression;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (Required)
            {
                if (string.IsNullOrEmpty(value as string))
                {
                    string errMsg = string.Format(ProjectResources.CannotBeEmpty, ValidatedProperty);
                    return new ValidationResult(false, errMsg);
                }
            }

            /*
             * Test for format conformance.
             */
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(ProjectResources.PhoneNumberRegEx);
            // The match uses PhoneNumberRegEx alone, without the length quantifier Expression
            // appends, so length is not checked here.
            if (value != null && !re.IsMatch(value as string))
            {
                string errMsg = String.Format(ProjectResources.InvalidPhoneNumberFormat, ValidatedProperty);
                return new ValidationResult(false, errMsg);
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// A standard validator for validating cost/quantities.
    /// </summary>
    public class CostValidationRule : DecimalValidationRule
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public CostValidationRule()
        {
            // Runs after the DecimalValidationRule constructor, narrowing its defaults to
            // 0..999999999.99 with two decimals. The expression becomes "#,#######0.00;".
            MaxValue = 999999999.99m;
            MinValue = 0;
            Precision = 2;
        }


    }

    /// <summary>
    /// Custom property name which cannot contain space and must not start with a digit.
    /// </summary>
    public class CustomPropertyNameValidationRule : StringValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CustomPropertyNameValidationRule()
        {
            // CharacterCasing is not hidden, so it stays settable and picks the character classes
            // Expression uses.
            CharacterCasing = System.Windows.Controls.CharacterCasing.Normal;
            // These go through base because the hiding properties below have getters only. Code
            // holding this type sees them as read-only, while a StringValidationRule reference can
            // still assign them.
            base.AllowSpaces = false;
            base.AlphaNumeric = true;
            base.Required = true;
            base.MaxLength = 128;
            base.AllowNullValue = false;
        }


        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                // With the constructor defaults (Normal casing, MaxLength 128) this yields
                // "[a-zA-Z_][a-zA-Z0-9_]{0,127}". That is one letter or underscore followed by up
                // to 127 more characters, 128 in all.
                StringBuilder expr = new StringBuilder();

                switch (CharacterCasing)
                {
                    case System.Windows.Controls.CharacterCasing.Lower:
                        expr.Append("[a-z_][a-z0-9_]");
                        break;
                    case System.Windows.Controls.CharacterCasing.Upper:
                        expr.Append("[A-Z_][A-Z0-9_]");
                        break;
                    default:
                        expr.Append("[a-zA-Z_][a-zA-Z0-9_]");
                        break;
                }

                //Account for the first Char
                expr.AppendFormat("{{0,{0}}}", this.MaxLength - 1);
                // The doubled braces in the AppendFormat above escape to literal braces around the
                // quantifier.
                return expr.ToString();
            }
        }

        /// <summary>
        /// Allow space.
        /// </summary>
        public new bool AllowSpaces
        {
            get { return base.AllowSpaces; }
        }

        /// <summary>
        /// Alphanumeric only.
        /// </summary>
        public new bool AlphaNumeric
        {
            get { return base.AlphaNumeric; }
        }

        /// <summary>
        /// Whether it is required.
        /// </summary>
        public new bool Required
        {
            get { return base.Required; }
        }

        /// <summary>
        /// Nullable.
        /// </summary>
        public new bool AllowNullValue
        {
            get { return base.AllowNullValue; }
        }

        /// <summary>
        /// Max length.
        /// </summary>
        public new int MaxLength
        {
            get { return base.MaxLength; }
        }
    }

    /// <summary>
    /// String that contains a valid date/time.
    /// </summary>
    public class DateTimeValidationRule : RequiredValidationRule
    {
        public DateTimeValidationRule()
        {
            // Required defaults to true. As with short dates, the inherited check rejects only
            // null.
            this.Required = true;
        }

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get { return ProjectResources.DateTimeStringFormat; }
        }
    }

    public class DaysOfWeekValidationRule : RequiredValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Unboxing requires a non-null DayOfWeekFlags. Zero means no day bit is set.
            DayOfWeekFlags dayOfWeekValue = (DayOfWeekFlags)value;

            if (Required && dayOfWeekValue == 0)
            {
                // This message is used as-is, without the property name.
                string errMsg = ProjectResources.DaysOfWeekRequiredCaption;
                return new ValidationResult(false, errMsg);
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// A standard validator for validating decimal values.
    /// </summary>
    public class DecimalValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DecimalValidationRule()
        {
            MaxValue = 999999999.9999m;
            MinValue = 0;
            Precision = 4;
        }

        /// <summary>
        /// Gets or sets the maximum value this value can hold.
        /// </summary>
        public decimal MaxValue { get; set; }

        /// <summary>
        /// Gets or sets the minimum value this value can hold.
        /// </summary>
        public decimal MinValue { get; set; }

        /// <summary>
        /// Gets or sets the precision allowed in decimal digits.
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// Gets or sets whether the separator should be omitted or not.
        /// </summary>
        public bool HideSeparator { get; set; }

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                StringBuilder expr = new StringBuilder();

                // Example with the defaults: 999999999.9999 gives n = 9. That is "#," plus seven
                // "#", then "0." and four zeros for Precision 4, then ";" because MinValue is 0,
                // making "#,#######0.0000;". A MaxValue of 0 or below leaves only the optional
                // ";".
                if (MaxValue > 0)
                {
                    // Get the number of digits in max value 
                    int n = (int)(Math.Floor(Math.Log10((double)(MaxValue))) + 1);

                    if (HideSeparator)
                        expr.Append("#");
                    else
                        expr.Append("#,");

                    for (int i = 1; i < n - 1; i++)
                        expr.Append("#");

                    expr.Append("0.");
                    for (int i = 0; i < Precision; i++)
                        expr.Append("0");
                }

                if (MinValue >= 0)
                {
                    expr.Append(";");
                }

                return expr.ToString();
            }
        }

        /// <summary>
        /// Gets the format string for this class.
        /// </summary>
        public string FormatString
        {
            get
            {
                // Composite format for String.Format. Precision 2 gives "{0:F2}", so 3.14159
                // formats as "3.14".
                return "{0:F" + this.Precision.ToString() + "}";
            }
        }

        /// <summary>
        /// Run the actual validation.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return base.Validate(value, cultureInfo);
            }

            // The value must be a boxed decimal. Boxed double or int values throw
            // InvalidCastException on unboxing. Both bounds always apply, since they are not
            // nullable.
            decimal decimalValue = (decimal)value;

            if ((decimalValue < this.MinValue) || (decimalValue > this.MaxValue))
            {
                string errMsg = String.Format(ProjectResources.X0MustBeBetweenX1AndX2, this.ValidatedProperty, this.MinValue, this.MaxValue);
                return new ValidationResult(false, errMsg);
            }

            return new ValidationResult(true, null);
        }
    }

    public class DescriptionValidationRule : StringValidationRule
    {
        public DescriptionValidationRule()
        {
            MaxLength = 255;
            ValidatedProperty = ProjectResources.DescriptionTitle;
        }
        /// <summary>
        /// Built once when the type is first used, from the defaults: MaxLength 255, not required,
        /// spaces allowed, Normal casing. The result is ".{0,255}".
        /// </summary>
        public static string DefaultExpression = new DescriptionValidationRule().Expression;

    }

    public class DistanceValidationRule : DoubleValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DistanceValidationRule()
        {
            // MinValue stays 0 from the base constructor. MaxValue 9999999.99 gives n = 7 and the
            // expression "#,#####0.00;".
            MaxValue = 9999999.99;
            Precision = 2;
        }
    }

    /// <summary>
    /// A standard validator for validating double values.
    /// </summary>
    public class DoubleValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DoubleValidationRule()
        {
            MaxValue = 999999999.9999;
            MinValue = 0;
            Precision = 4;
        }

        /// <summary>
        /// Gets or sets the maximum value this value can hold.
        /// </summary>
        public virtual double MaxValue { get; set; }

        /// <summary>
        /// Gets or sets the minimum value this value can hold.
        /// </summary>
        public virtual double MinValue { get; set; }

        /// <summary>
        /// Gets or sets the precision allowed in decimal digits.
        /// </summary>
        public virtual int Precision { get; set; }

        /// <summary>
        /// Gets or sets whether the separator should be omitted or not.
        /// </summary>
        public virtual bool HideSeparator { get; set; }

        /// <summary>
        /// Gets or sets the allowed number of characters.
        /// </summary>
        public virtual int? AllowedDigits { get; set; }

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                StringBuilder expr = new StringBuilder();
                // AllowedDigits, when set, replaces the digit count taken from MaxValue. With
                // Precision 0 the decimal point is left out, so MaxValue 999 gives "#,#0;".
                if (MaxValue > 0)
                {
                    int n;
                    // check to see if it is allowed digits or the default calcualting digits
                    if (AllowedDigits.HasValue)
                        n = AllowedDigits.Value;
                    else
                        n = (int)(Math.Floor(Math.Log10(MaxValue)) + 1);

                    if (HideSeparator)
                        expr.Append("#");
                    else
                        expr.Append("#,");

                    for (int i = 1; i < n - 1; i++)
                        expr.Append("#");

                    expr.Append("0");

                    if(Precision>0)
                    {
                        expr.Append(".");
                        for (int i = 0; i < Precision; i++)
                            expr.Append("0");
                    }
                }

                if (MinValue >= 0)
                {
                    expr.Append(";");
                }

                return expr.ToString();
            }
        }

        /// <summary>
        /// Gets the format string for this class.
        /// </summary>
        public string FormatString
        {
            get
            {
                return "{0:F" + Precision.ToString() + "}";
            }
        }

        /// <summary>
        /// Run the actual validation.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // For Nullable check where value will be null, base validation rule will check null
            if(value == null)
            {
                return base.Validate(value, cultureInfo);
            }

            double validateValue;
            // Entities exposing IDoubleValueEntity are checked by their Value. Anything else must
            // be a boxed double, or the unboxing throws.
            if (value is IDoubleValueEntity)
                validateValue = (value as IDoubleValueEntity).Value;
            else
                validateValue = (double)value;

            if ((validateValue < this.MinValue) || (validateValue > this.MaxValue))
            {
                string errMsg = String.Format(ProjectResources.X0MustBeBetweenX1AndX2, this.ValidatedProperty, this.MinValue, this.MaxValue);
                return new ValidationResult(false, errMsg);
            }

            return new ValidationResult(true, null);
        }
    }

    public class FixedServiceTimeValidationRule : ServiceTimeValidationRule
    {
        /// <summary>
        /// The base constructor runs first, so RoundValueToMinutes remains true. With Precision 0
        /// the expression is the hour-minute-second format alone.
        /// </summary>
        public FixedServiceTimeValidationRule()
        {
            Precision = 0;
            ShowSeconds = true;
        }
    }

    /// <summary>
    /// Validation rule for <c>Hour:Minute:Second</c> string value.
    /// </summary>
    public class HourMinuteSecondStringValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get { return ProjectResources.HourMinuteSecondStringFormat; }
        }
    }   //~End Class


    /// <summary>
    /// Validation rule for <c>Hour:Minute</c> string value.
    /// </summary>
    public class HourMinuteStringValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get { return ProjectResources.HourMinuteStringFormat; }
        }
    }   //~End Class


    /// <summary>
    /// With these settings the inherited expression is "[^a-z ]{1,32}": one to 32 characters, none
    /// lowercase and none a space.
    /// </summary>
    public class IdentifierValidationRule : StringValidationRule, IEntityIdentifierValidationRule
    {
        public IdentifierValidationRule()
        {
            Required = true;
            MaxLength = 32;
            CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            ValidatedProperty = ProjectResources.IdentifierTitle;
            AlphaNumeric = false;
            AllowSpaces = false;
        }
    }

    /// <summary>
    /// IntegerValidationRule validates values assigned to integer values.
    /// </summary>
    public class IntegerValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets or sets the maximum value this value can hold, null indicates unbounded.
        /// </summary>
        public Nullable<int> MaxValue { get; set; }
        /// <summary>
        /// Gets or sets the minimum value this value can hold, null indicates unbounded.
        /// </summary>
        public Nullable<int> MinValue { get; set; }
        /// <summary>
        /// Gets or sets whether the separator should be omitted or not.
        /// </summary>
        public bool HideSeparator { get; set; }

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                StringBuilder expr = new StringBuilder();

                // Same derivation as LongValidationRule. MaxValue 500 gives n = 3 and "#,#0", plus
                // ";" when MinValue is 0 or more.
                if (MaxValue > 0)
                {
                    // Get the number of digits in max value 
                    int n = (int)(Math.Floor(Math.Log10((double)(MaxValue))) + 1);
                    if (n == 1)
                        expr.Append("0");
                    else
                    {
                        if (HideSeparator)
                            expr.Append("#");
                        else
                            expr.Append("#,");
                        for (int i = 1; i < n - 1; i++)
                            expr.Append("#");

                        expr.Append("0");
                    }
                }
                else
                    expr.Append("n");

                if (MinValue >= 0)
                {
                    expr.Append(";");
                }

                return expr.ToString();
            }
        }

        /// <summary>
        /// Run the actual validation.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {

                return base.Validate(value, cultureInfo);
            }

            int iValue;
            // Values outside the int range, such as "3000000000", fail TryParse and are reported
            // as not an integer rather than as out of range.
            bool isInt = int.TryParse(Convert.ToString(value), out iValue);
            if (!isInt)
            {
                string lErrMsg = String.Format(ProjectResources.X0IsNotIntegerValue, value, ValidatedProperty);
                return new ValidationResult(false, lErrMsg);
            }

            if ((MaxValue != null) || (MinValue != null))
            {
                // Only one value defined, which is MinValue
                if (MaxValue == null)
                {
                    if (iValue < MinValue)
                    {
                        string lErrMsg = String.Format(ProjectResources.X0MustBeGreaterThanOrEqualToX1, ValidatedProperty, MinValue);
                        return new ValidationResult(false, lErrMsg);
                    }
                }
                // Only one value defined, which is MaxValue
                else if (MinValue == null)
                {
                    if (iValue > MaxValue)
                    {
                        string lErrMsg = String.Format(ProjectResources.X0MustBeLessThanOrEqualToX1, ValidatedProperty, MaxValue);
                        return new ValidationResult(false, lErrMsg);
                    }
                }
                // Both values defined
                else if ((iValue < MinValue) || (iValue > MaxValue))
                {
                    string lErrMsg = String.Format(ProjectResources.X0MustBeBetweenX1AndX2, ValidatedProperty, MinValue, MaxValue);
                    return new ValidationResult(false, lErrMsg);
                }
            }

            return new ValidationResult(true, null);
        }
    }

    public class NullableQuantitiesValidationRule : DoubleValidationRule
    {

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Null is accepted here without consulting AllowNullValue.
            if (value != null)
            {
                Quantities quantities = (Quantities)value;

                // Sizes are checked in order and the first failure is returned. The Size3 result
                // is returned whether it passes or not.
                ValidationResult result = Quantities.Size1Validator.Validate(quantities.Size1, cultureInfo);
                if (!result.IsValid)
                    return result;

                result = Quantities.Size2Validator.Validate(quantities.Size2, cultureInfo);
                if (!result.IsValid)
                    return result;

                result = Quantities.Size3Validator.Validate(quantities.Size3, cultureInfo);

                return result;
            }

            return new ValidationResult(true, null);
        }


        /// <summary>
        /// The DoubleValidationRule constructor assigns Precision = 4 through this virtual
        /// property, so that assignment reaches the empty setter below and is dropped. Precision
        /// always comes from the current business unit's QuantityPrecision, or is 0 when there is
        /// no context or business unit.
        /// </summary>
        public override int Precision
        {
            get
            {

                if (SingleRegionContext.Current != null && SingleRegionContext.Current.BusinessUnit != null)
                    return SingleRegionContext.Current.BusinessUnit.QuantityPrecision;

                System.ComponentModel.DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject());

                return 0;
            }
            // Every assignment is ignored, including those from markup, so only the region context
            // decides the precision.
            set { }
        }
    }

    /// <summary>
    /// Validates percentage data.
    /// </summary>
    public class PercentValidationRule : DoubleValidationRule
    {
        #region Properties

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            // "P0" is the standard percent format with no decimals, so 0.25 displays as 25
            // percent. The range check is still the inherited 0 to 999999999.9999.
            get { return "P0"; }
        }

        #endregion Properties
    }

    public class QuantitiesValidationRule : DoubleValidationRule
    {
        /// <summary>
        /// As in NullableQuantitiesValidationRule, the base constructor's Precision = 4 lands in
        /// the empty setter. The value read is the business unit's QuantityPrecision, or 0 without
        /// a current context.
        /// </summary>
        public override int Precision
        {
            get
            {
                if (SingleRegionContext.Current != null && SingleRegionContext.Current.BusinessUnit != null)
                    return SingleRegionContext.Current.BusinessUnit.QuantityPrecision;

                System.ComponentModel.DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject());

                return 0;
            }
            set { }
        }
    }

    /// <summary>
    /// Quite simply, a base validator that unlike BaseValidator has the functionality to validate empty values. It's
    /// designed to be the base validator of all base data entry validators that may be required or not required.
    /// </summary>
    public class RequiredValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets or sets whether this value is required.
        /// </summary>
        public bool Required { get; set; }

        public bool IsRequiredDynamic
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets whether this value is not required.
        /// </summary>
        public bool NotRequired
        {
            get { return (!Required); }
        }


        /// <summary>
        /// Checks for null/empty values if required.
        /// </summary>
        /// <param name="value">String value being checked.</param>
        /// <param name="cultureInfo">The culture.</param>
        /// <returns>Result</returns>
        /// <remarks>
        /// This is a boilerplate method that must be impkemented by each user control that wishes to use this validator.
        /// Unfortunately, class hierarchy doesn't otherwise lend itself to creating this method in only one spot.
        /// </remarks>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Only null is rejected here. Empty strings pass unless a subclass such as
            // StringValidationRule checks them, and AllowNullValue is not consulted.
            if (Required && value == null)
            {
                string errMsg = String.Format(ProjectResources.CannotBeEmpty, ValidatedProperty);
                return new ValidationResult(false, errMsg);
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// A time validator that works on (positive) TimeSpans.
    /// </summary>
    /// <remarks>
    /// Edit Mask and format string derive a little more indirectly from this class, see HourMinuteStringValidationRule.
    /// </remarks>
    public class ServiceTimeValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiceTimeValidationRule()
        {
            Precision = 0;
            RoundValueToMinutes = true;
        }

        #region Validation rule properties
        /// <summary>
        /// Gets or sets precision.
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// Gets or sets whether to show seconds.
        /// </summary>
        public bool ShowSeconds { get; set; }

        /// <summary>
        /// Gets or sets Whether to round value to minutes.
        /// </summary>
        public bool RoundValueToMinutes { get; set; }

        /// <summary>
        /// Gets or sets Whether to show milli seconds.
        /// </summary>
        public bool ShowMilliSeconds { get; set; }
        #endregion Validation rule properties

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                StringBuilder expr = new StringBuilder();

                if (ShowSeconds)
                {
                    expr.Append(ProjectResources.HourMinuteSecondStringFormat);

                }
                else
                {
                    expr.Append(ProjectResources.HourMinuteStringFormat);
                }

                // Each precision digit adds one "f". Precision 3 appends ".fff" after the time
                // format.
                if (Precision > 0)
                {
                    expr.Append(".");
                    for (int i = 0; i < Precision; i++)
                        expr.Append("f");
                }

                return expr.ToString();
            }
        }
    }

    public class ServiceTimeWithSecondsValidationRule : ServiceTimeValidationRule
    {

        /// <summary>
        /// Unlike FixedServiceTimeValidationRule, rounding to minutes is turned off here.
        /// </summary>
        public ServiceTimeWithSecondsValidationRule()
        {
            ShowSeconds = true;
            RoundValueToMinutes = false;
            ShowMilliSeconds = false;
        }
    }

    /// <summary>
    /// String that contains a valid short date (Ex. 1/1/2009).
    /// </summary>
    public class ShortDateValidationRule : RequiredValidationRule
    {
        public ShortDateValidationRule()
        {
            // Required defaults to true, but the inherited Validate only rejects null, not
            // unparsable text.
            this.Required = true;
        }

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get { return "d"; }
        }
    }

    /// <summary>
    /// String that contains a Long Date (Ex. Monday, June 15, 2009).
    /// </summary>
    public class StrategicSessionDateValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                return "D";
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string errorMessage;
            DateTime theDate;

            // Null, unparsable text and non-Monday dates all give the same message, whatever
            // AllowNullValue is. Parsing uses the current culture, not cultureInfo.
            if (value == null || !DateTime.TryParse(value.ToString(), out theDate) || theDate.DayOfWeek != System.DayOfWeek.Monday)
            {
                errorMessage = string.Format(ProjectResources.SessionDateMustBeMonday, ValidatedProperty);
                return new ValidationResult(false, errorMessage);
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// A simple base string validator that validates string length, capitalization.
    /// </summary>
    public class StringValidationRule : RequiredValidationRule
    {
        public StringValidationRule()
        {
            this.AllowSpaces = true;
        }

        #region Properties
        /// <summary>
        /// Gets or sets property whether to include spaces.
        /// </summary>
        public bool AllowSpaces { get; set; }

        /// <summary>
        /// Gets or sets maximum string length.
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// Gets or sets property whether to use upper/lower casing.
        /// </summary>
        public CharacterCasing CharacterCasing { get; set; }

        /// <summary>
        /// Gets or sets whether to use alphanumeric only.
        /// </summary>
        public bool AlphaNumeric { get; set; }
        #endregion Properties

        /// <summary>
        /// Gets the expression string that describes the data rules of this validator.
        /// </summary>
        public override string Expression
        {
            get
            {
                StringBuilder expr = new StringBuilder();

                if (this.CharacterCasing == CharacterCasing.Normal)
                {
                    // Casing picks the class. Upper excludes a-z, Lower excludes A-Z, and Normal
                    // allows any character. AlphaNumeric overrides AllowSpaces, and without it a
                    // disallowed space is added to the excluded set.
                    expr.Append(AlphaNumeric ? "[0-9a-zA-Z]" : (AllowSpaces ? "." : "[^ ]"));
                }
                else if (this.CharacterCasing == CharacterCasing.Upper)
                {
                    expr.Append(AlphaNumeric ? "[0-9A-Z]" : (AllowSpaces ? "[^a-z]" : "[^a-z ]"));
                }
                else
                {
                    expr.Append(AlphaNumeric ? "[0-9a-z]" : (AllowSpaces ? "[^A-Z]" : "[^A-Z ]"));
                }

                // MaxLength is used as-is for the upper bound. Required only raises the lower
                // bound from 0 to 1.
                expr.Append(this.Required ? "{1," : "{0,");
                expr.AppendFormat("{0}", this.MaxLength);
                expr.Append("}");

                return expr.ToString();
            }
        }

        /// <summary>
        /// Checks for null/empty values if required.
        /// </summary>
        /// <param name="value">String value being checked.</param>
        /// <param name="cultureInfo">The culture.</param>
        /// <returns>Result</returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // For a char, only '\0' counts as empty.
            if (value is Char)
            {
                if (this.Required)
                {
                    if (((Char)value) == Char.MinValue)
                    {
                        string errMsg = String.Format(ProjectResources.CannotBeEmpty, ValidatedProperty);
                        return new ValidationResult(false, errMsg);
                    }
                }
            }
            else
            {
                if (this.Required)
                {
                    // A non-string value reads as null through "as", so it counts as empty when
                    // Required. Length and pattern are not checked here; only emptiness is.
                    if (string.IsNullOrEmpty(value as string))
                    {

                        string errMsg = String.Format(ProjectResources.CannotBeEmpty, ValidatedProperty);
                        return new ValidationResult(false, errMsg);
                    }
                }
            }



            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Checks for duplicate values.
        /// </summary>
        /// <param name="identifier">String value being checked.</param>
        /// <param name="existingIdentifierList">A collection of values being checked against.</param>
        /// <param name="isNew">The value is new and should omit checking if it is an existing value.</param>
        /// <returns>Result</returns>
        public ValidationResult ValidateDuplicates(string identifier, List<string> existingIdentifierList, bool isNew)
        {
            // The non-short-circuit "&" evaluates Contains even when isNew is false, so the list
            // must not be null. Contains compares case-sensitively, so "abc" and "ABC" are not
            // duplicates.
            if (existingIdentifierList.Contains(identifier) & isNew)
            {
                string errMsg = string.Format(ProjectResources.CannotHaveDupes, ValidatedProperty);
                return new ValidationResult(false, errMsg);
            }

            return new ValidationResult(true, null);
        }
    }

    /// <summary>
    /// A simple validator for time spans.
    /// </summary>
    public class TimeSpanValidationRule : HourMinuteStringValidationRule
    {
        /// <summary>
        /// Gets or sets whether time should be allowed to be zero.
        /// </summary>
        public bool AllowZeroTime { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // For Nullable check where value will be null, base validation rule will check null
            if (value == null)
            {
                // This reaches BaseValidationRule, so null passes only when AllowNullValue is set.
                return base.Validate(value, cultureInfo);
            }

            // A non-null value must be a boxed TimeSpan. Negative spans always fail, and zero
            // passes only with AllowZeroTime.
            TimeSpan validateValue = (TimeSpan)value;

            if (validateValue.Ticks == 0 && AllowZeroTime == true)
            {
                return new ValidationResult(true, null);
            }

            if (validateValue.Ticks > 0)
            {
                return new ValidationResult(true, null);
            }

            string errMsg = String.Format(ProjectResources.TimeSpanError, ValidatedProperty);
            return new ValidationResult(false, errMsg);
        }
    }
}
