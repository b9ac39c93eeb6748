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
	/// Defines the SKU entity.
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="SKU", Namespace="http://vendor.example/apex/DataContracts/")]
	[Serializable()]
	[DebuggerStepThrough()]
	public partial class SKU : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDeletableInUseEntity {

		/// <summary>
		/// Attributes describing how this entity type appears in the UI.
		/// </summary>
		[NonSerialized()]
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.SKUEntityTitlePlural,
			TitleSingular = ProjectResources.SKUEntityTitleSingular,
			IconImageSmall = ProjectResources.SKUIconImageSmall,
			ImportIconImage = ProjectResources.SKUImportIconImage,
			FunctionalGroup = EntityFunctionalGroup.Orders,
			HasPermissions = true,
			HasImportOptions = false,
			IsCacheable = false
		};  

		[NonSerialized]
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        
		[NonSerialized]
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        
		[NonSerialized]
        public static RequiredValidationRule PackageTypeValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.PackageTypeTitle };
        
		[NonSerialized]
        public static RequiredValidationRule ProductTypeValidator = new RequiredValidationRule { Required = false, ValidatedProperty = ProjectResources.ProductTypeTitle };

		private PackageType _packageType;

		private ProductType _productType;

		public SKU()
			: base()
		{
			var defaultPackageTypeEntityKey = SingleRegionContext.Current.Region.Defaults.PackageTypeEntityKey;
			if (defaultPackageTypeEntityKey.HasValue)
				PackageTypeEntityKey = defaultPackageTypeEntityKey.Value;
		}

		/// <summary>
		/// gets/sets the description of this instance
		/// </summary>
		[DataMember()]
		public string Description { get; set; }

		/// <summary>
		/// gets/sets the identifying text of this instance
		/// </summary>
		[DataMember()]
		public string Identifier { get; set; }

		/// <summary>
		/// gets/sets whether this instance has been deleted, but kept in storage
		/// </summary>
		[DataMember()]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Non-Spatial Restrictions: 1: Restricted From Normal 2: Restricted To Only 4: Restricted From Pooled 8: Restricted To Only Pooled
        /// A database has these flags as part of the Hazmat2 filter,
        /// the table NetworkHazmatTypeFlags combines the functionality of NetworkAccessor's HazmatType and PickupHazmatType
		/// </summary>
		[DataMember()]
		public string NetworkHazmatTypeFlags_HazmatTypeFlags { get; set; }
		
        [DataMember()]
		public NetworkHazmatTypeFlags HazmatTypeFlags
		{
			get
			{
				NetworkHazmatTypeFlags flags;
				Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out flags);
				return flags;
			}
			set
			{
				NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
			}
		}

		[DataMember()]
		public string PackageTypeDescription { get; set; }

		[DataMember()]
		public long PackageTypeEntityKey { get; set; }

		public PackageType PackageType
		{
			get
			{
                if (_packageType == null)
                {
					_packageType = new PackageType
					{
					    EntityKey = PackageTypeEntityKey,
                        Identifier = PackageTypeIdentifier,
                        Description = PackageTypeDescription,
                    };
				}
                return _packageType;
			}
			set
			{
                if (value != null)
                {
					_packageType = value;
				    PackageTypeEntityKey = _packageType.EntityKey;
				    PackageTypeIdentifier = _packageType.Identifier;
				    PackageTypeDescription = _packageType.Description;
					RaisePropertyChanged("PackageType");
				}
			}
		}

		[DataMember()]
		public string PackageTypeIdentifier { get; set; }

		[DataMember()]
		public string ProductTypeDescription { get; set; }

		[DataMember()]
		public long? ProductTypeEntityKey { get; set; }

		public ProductType ProductType
		{
			get
			{
                if (_productType == null)
                {
                    if (ProductTypeEntityKey.HasValue)
                    {
                        _productType = new ProductType
                        {
                            EntityKey = ProductTypeEntityKey.Value,
                            Identifier = ProductTypeIdentifier,
                            Description = ProductTypeDescription,
                        };
                    }
                }
				return _productType;
			}
			set
			{
                if (value != null)
                {
					_productType = value;
				    ProductTypeEntityKey = _productType.EntityKey;
				    ProductTypeIdentifier = _productType.Identifier;
				    ProductTypeDescription = _productType.Description;
					RaisePropertyChanged("ProductType");
				}
			}
		}

		[DataMember()]
		public string ProductTypeIdentifier { get; set; }

		[DataMember()]
		public SKUServiceTimeDetail[] ServiceTimeDetails { get; set; }

		public override bool ShouldDefaultToVisibleInAllRegions()
		{
			return true;
		}

		public override string ToString()
		{
            return EntityDescriber.Describe(this);
		}
	}
}
