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
	/// Represents instance of DepotSKU entity known to the system
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DepotSKU", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class DepotSKU : DomainEntity, IEntityTypeAttributesAware
	{
		#region Storage Fields

		private SKU _sku;

		[OptionalField]
		private Quantities CostsField;

		[OptionalField]
		private string DepotIdentifierField;

		[OptionalField]
		private double MinimumSkuQuantityField;

		[OptionalField]
		private int MinimumSkuQuantitySizeField;

		[OptionalField]
		private string SKUDescriptionField;

		[OptionalField]
		private long SKUEntityKeyField;

		[OptionalField]
		private string SKUIdentifierField;

		#endregion

		#region Initialization

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.DepotSKUTitlePlural,
			TitleSingular = ProjectResources.DepotSKUTitleSingular,
			IconImageSmall = ProjectResources.DepotImportIconImage,
			FunctionalGroup = null,
			HasPermissions = false,
			HasImportOptions = false,
			IsCacheable = false,
			HasDeletePermission = false,
			HasImportPermission = false,
			HasRelatedEntityDisplaySettings = false,
			IsUndeleteSupported = false
		};

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the SKU.
		/// </summary>
		/// <value>
		/// The SKU.
		/// </value>
		public SKU SKU
		{
			get
			{
				if (_sku == null)
				{
					_sku = new SKU
					{
						EntityKey = this.SKUEntityKey,
						Identifier = this.SKUIdentifier,
						Description = this.SKUDescription
					};
				}

				return _sku;
			}
			set
			{
				_sku = value;
				SKUEntityKey = _sku != null ? _sku.EntityKey : default(long);
				SKUIdentifier = _sku != null ? _sku.Identifier : null;
				SKUDescription = _sku != null ? _sku.Description : null;
			}
		}

		public Quantities.Field ThresholdSize
		{
			get
			{
				switch (this.MinimumSkuQuantitySize)
				{
					case 0:
						return Quantities.Field.Size1;
					case 1:
						return Quantities.Field.Size2;
					case 2:
						return Quantities.Field.Size3;
					default:
					{
						return Quantities.Field.Size1;
					}
				}
			}
			set
			{
				switch (value)
				{
					case Quantities.Field.Size1:
						this.MinimumSkuQuantitySize = 0;
						break;
					case Quantities.Field.Size2:
						this.MinimumSkuQuantitySize = 1;
						break;
					case Quantities.Field.Size3:
						this.MinimumSkuQuantitySize = 2;
						break;
				}
			}
		}

        /// <summary>
        /// Gets the displayed value of thresholdSize property
        /// </summary>
        public string DisplayThresholdSize
        {
            get
            {
                switch (this.ThresholdSize)
                {
                    case Quantities.Field.Size1:
                        return BusinessUnitAliasTool.Size1;
                    case Quantities.Field.Size2:
                        return BusinessUnitAliasTool.Size2;
                    case Quantities.Field.Size3:
                        return BusinessUnitAliasTool.Size3;
                    default:
                        {
                            return BusinessUnitAliasTool.Size1;
                        }
                }
            }
        }

		[DataMember]
		public Quantities Costs
		{
			get { return this.CostsField; }
			set { this.CostsField = value; }
		}

		[DataMember]
		public string DepotIdentifier
		{
			get { return this.DepotIdentifierField; }
			set { this.DepotIdentifierField = value; }
		}

		[DataMember]
		public double MinimumSkuQuantity
		{
			get { return this.MinimumSkuQuantityField; }
			set { this.MinimumSkuQuantityField = value; }
		}

		[DataMember]
		public int MinimumSkuQuantitySize
		{
			get { return this.MinimumSkuQuantitySizeField; }
			set { this.MinimumSkuQuantitySizeField = value; }
		}

		[DataMember]
		public string SKUDescription
		{
			get { return this.SKUDescriptionField; }
			set { this.SKUDescriptionField = value; }
		}

		[DataMember]
		public long SKUEntityKey
		{
			get { return this.SKUEntityKeyField; }
			set { this.SKUEntityKeyField = value; }
		}

		[DataMember]
		public string SKUIdentifier
		{
			get { return this.SKUIdentifierField; }
			set { this.SKUIdentifierField = value; }
		}
		#endregion

		#region Equatable Methods

		public override Boolean Equals(Object obj)
		{
			var self = obj as DepotSKU;
			if (self == null)
			{
				return false;
			}

			return (self.EntityKey == this.EntityKey);
		}

		public override Int32 GetHashCode()
		{
			return this.EntityKey.GetHashCode();
		}
		
		#endregion
		
		#region Validators

		public static RequiredValidationRule SKUValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.SKUCaption };

		public static CostValidationRule CostsSize1Validator = new CostValidationRule();

		public static CostValidationRule CostsSize2Validator = new CostValidationRule();

		public static CostValidationRule CostsSize3Validator = new CostValidationRule();
		
		public static QuantitiesValidationRule MinimumSkuQuantityValidator = new QuantitiesValidationRule() { ValidatedProperty = ProjectResources.MinimumSKUQuantityTitle };
		
		#endregion
	}
}
