/*
 * Describes one user-defined property of an entity: its name and label, data type, length, numeric
 * bounds, pattern, and whether and how it is calculated, all sent as a data contract. The data
 * type and calculation method are kept as strings and surfaced as enums by DataType and
 * CalculationMethod. A new instance starts as a Text property of length 15. Static members carry
 * the shared display attributes and the validation rules for name, display name, description,
 * length and bounds, with separate length rules for text and non-text types.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DataContract(Name = "CustomEntityPropertyMetaData", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class CustomEntityPropertyMetaData : DomainEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware {
		[OptionalField]
		private CalculatedCustomEntityPropertySourceInfo CalculatedCustomEntityPropertySourceInfoField;

		[OptionalField]
		private string CustomEntityPropertyCalculationMethod_CalculationMethodField;

		/// <summary>
		/// Raw text behind DataType; the constructor fills it with the Text member's name.
		/// </summary>
		[OptionalField]
		private string CustomEntityPropertyType_DataTypeField;

		[OptionalField]
		private string DescriptionField;

		[OptionalField]
		private string DisplayNameField;

		[OptionalField]
		private bool IsCalculatedField;

		[OptionalField]
		private int LengthField;

		[OptionalField]
		private Nullable<decimal> MaxValueField;

		[OptionalField]
		private Nullable<decimal> MinValueField;

		[OptionalField]
		private string NameField;

		[OptionalField]
		private string RegularExpressionField;

		/// <summary>
		/// Default Length for a new instance; 15 lies inside TextLengthValidator's 1 to 999999
		/// range.
		/// </summary>
		private const int _defaultMaxLength = 15;

		[DataMember()]
		public CalculatedCustomEntityPropertySourceInfo CalculatedCustomEntityPropertySourceInfo {
			get { return this.CalculatedCustomEntityPropertySourceInfoField; }
			set { this.CalculatedCustomEntityPropertySourceInfoField = value; }
		}

		[DataMember()]
		public string CustomEntityPropertyCalculationMethod_CalculationMethod {
			get { return this.CustomEntityPropertyCalculationMethod_CalculationMethodField; }
			set { this.CustomEntityPropertyCalculationMethod_CalculationMethodField = value; }
		}

		[DataMember()]
		public string CustomEntityPropertyType_DataType {
			get { return this.CustomEntityPropertyType_DataTypeField; }
			set { this.CustomEntityPropertyType_DataTypeField = value; }
		}

		[DataMember()]
		public string Description {
			get { return this.DescriptionField; }
			set { this.DescriptionField = value; }
		}

		[DataMember()]
		public string DisplayName {
			get { return this.DisplayNameField; }
			set { this.DisplayNameField = value; }
		}

		[DataMember()]
		public bool IsCalculated {
			get { return this.IsCalculatedField; }
			set { this.IsCalculatedField = value; }
		}

		[DataMember()]
		public int Length {
			get { return this.LengthField; }
			set { this.LengthField = value; }
		}

		[DataMember()]
		public Nullable<decimal> MaxValue {
			get { return this.MaxValueField; }
			set { this.MaxValueField = value; }
		}

		[DataMember()]
		public Nullable<decimal> MinValue {
			get { return this.MinValueField; }
			set { this.MinValueField = value; }
		}

		[DataMember()]
		public string Name {
			get { return this.NameField; }
			set { this.NameField = value; }
		}

		[DataMember()]
		public string RegularExpression {
			get { return this.RegularExpressionField; }
			set { this.RegularExpressionField = value; }
		}

		/// <summary>
		/// Setting DataType writes "Text" into CustomEntityPropertyType_DataType. The
		/// DataContractSerializer does not run constructors, so a deserialized instance gets these
		/// defaults only if the payload supplies them.
		/// </summary>
		public CustomEntityPropertyMetaData() {
			DataType = CustomEntityPropertyType.Text;
			this.Length = _defaultMaxLength;
		}

		/// <summary>
		/// Uses DisplayName, which DisplayNameValidator requires and caps at 128 characters.
		/// </summary>
		public string Identifier {
			get { return DisplayName; }
		}

		public string LocalizedDataType {
			get { return DataType.ToLocalizedString(); }
		}

		/// <summary>
		/// Only Text properties expose a length: a Text property with the default Length of 15
		/// returns 15, and any other type returns null whatever Length holds.
		/// </summary>
		public Nullable<int> GridLengthValue {
			get {
				if (DataType == CustomEntityPropertyType.Text) {
					return this.Length;
				}
				return null;
			}
		}

		/// <summary>
		/// Has no DataMember attribute, so the data contract does not carry it.
		/// </summary>
		public string EntityTypeName { get; set; }

		public override string ToString() {
			return EntityDescriber.Describe(this, false);
		}

		[DataMember]
		public CustomEntityPropertyCalculationMethod CalculationMethod {
			get {
				CustomEntityPropertyCalculationMethod value;
				// Null or unknown text leaves the zero-valued calculation method, since the
				// TryParse result is ignored.
				Enum.TryParse(CustomEntityPropertyCalculationMethod_CalculationMethod, out value);
				return value;
			}
			set { CustomEntityPropertyCalculationMethod_CalculationMethod = value.ToString(); }
		}

		[DataMember]
		public CustomEntityPropertyType DataType {
			get {
				CustomEntityPropertyType value;
				// Null or unknown text gives the zero-valued CustomEntityPropertyType, which
				// affects GridLengthValue and LocalizedDataType.
				Enum.TryParse(CustomEntityPropertyType_DataType, out value);
				return value;
			}
			set { CustomEntityPropertyType_DataType = value.ToString(); }
		}

		/// <summary>
		/// A public static field shared by every instance of this type; reassigning it changes it
		/// for all of them.
		/// </summary>
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes {
			TitlePlural = ProjectResources.CustomEntityPropertyMetaDataTitlePlural,
			TitleSingular = ProjectResources.CustomEntityPropertyMetaDataTitleSingular,
			IconImageSmall = ProjectResources.CustomEntityPropertyMetaDataIconImageSmall,
			FunctionalGroup = EntityFunctionalGroup.Administration,
			IsCacheable = false,
			HasPermissions = false,
			HasImportOptions = false,
			HasRelatedEntityDisplaySettings = false
		};

		public static CustomPropertyNameValidationRule NameValidator = new CustomPropertyNameValidationRule {
			ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataNameTitle
		};

		public static StringValidationRule DisplayNameValidator = new StringValidationRule {
			ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataDisplayNameTitle,
			MaxLength = 128,
			AllowNullValue = false,
			Required = true
		};

		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

		/// <summary>
		/// MinValue and MaxValue are both 0, so no length other than 0 passes this rule; the
		/// constructor's default of 15 would fail it.
		/// </summary>
		public static LongValidationRule NonTextLengthValidator = new LongValidationRule {
			ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataLengthTitle,
			MinValue = 0L,
			MaxValue = 0L
		};

		/// <summary>
		/// Accepts lengths from 1 to 999999; the default of 15 passes.
		/// </summary>
		public static IntegerValidationRule TextLengthValidator = new IntegerValidationRule {
			ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataLengthTitle,
			MinValue = 1,
			MaxValue = 999999
		};

		/// <summary>
		/// Both bounds are 23-digit values, within System.Decimal's range of about ±7.9e28.
		/// </summary>
		public static DecimalValidationRule MinValueValidator = new DecimalValidationRule {
			ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataMinValueTitle,
			Precision = 5,
			MaxValue = 99999999999999999999999m,
			MinValue = -99999999999999999999999m
		};

		/// <summary>
		/// Uses the same precision and bounds as MinValueValidator, applied to MaxValue.
		/// </summary>
		public static DecimalValidationRule MaxValueValidator = new DecimalValidationRule {
			ValidatedProperty = ProjectResources.CustomEntityPropertyMetaDataMaxValueTitle,
			Precision = 5,
			MaxValue = 99999999999999999999999m,
			MinValue = -99999999999999999999999m
		};
	}
}
