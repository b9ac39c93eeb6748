using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.TimeZone;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <summary>
  /// Manual partial of generated LineItem class.
  /// </summary>
  public partial class LineItem
  {
    #region Members and Constructors

    /// <summary>
    /// These cache the associated entities. Null means the object has not yet been built from the
    /// flattened SKU fields, and the getters below fill it on first read.
    /// </summary>
    private SKU _sku;
    private PackageType _packageType;
    private ProductType _productType;

    /// <summary>
    /// Default constructor
    /// </summary>
    public LineItem()
    {
      // SingleRegionContext.Current, its BusinessUnit and its Defaults must all be set before any
      // LineItem is created with this constructor, or construction fails on a null reference.
      Type = SingleRegionContext.Current.BusinessUnit.Defaults.LineItemType;
    }

    #endregion Members and Constructors

    /// <inheritdoc/>
    public override string ToString()
    {
      return EntityDescriber.Describe(this, false);
    }

    #region Associated Entities

    /// <summary>
    /// Gets or sets the SKU
    /// </summary>
    public SKU SKU
    {
      get
      {
        if (_sku == null)
        {
          // The SKU is built once from the flattened SKU properties and then cached. Later changes
          // to SKUIdentifier or the other flattened fields are not reflected in this object until
          // a new SKU is assigned.
          _sku = new SKU
                   {
                     EntityKey = this.SKUEntityKey,
                     Identifier = this.SKUIdentifier,
                     Description = this.SKUDescription,
                     IsDeleted = this.SKUIsDeleted,
                     HazmatTypeFlags = this.HazmatTypeFlags,
                   };
        }
        return _sku;
      }

      set
      {
        // Assigning null is ignored. The cached SKU and the flattened fields keep their values,
        // and no change notification is raised.
        if (value == null)
        {
          return;
        }

        _sku = value;

        // The flattened properties are kept in step with the assigned SKU, so they match the
        // object the getter returns.
        this.SKUEntityKey = _sku.EntityKey;
        this.SKUIdentifier = _sku.Identifier;
        this.SKUDescription = _sku.Description;
        this.HazmatTypeFlags = _sku.HazmatTypeFlags;

        // This is raised only after the flattened fields are updated, so a listener reading them
        // sees the new SKU's values.
        this.RaisePropertyChanged("SKU");
      }
    }

    /// <summary>
    /// Gets or sets the package type
    /// </summary>
    public PackageType PackageType
    {
      get
      {
        if (_packageType == null)
        {
          // This follows the same lazy pattern as SKU. A PackageType is always built, even when
          // the flattened package fields hold no values.
          _packageType = new PackageType
                           {
                             EntityKey = this.SKUPackageTypeEntityKey,
                             Identifier = this.SKUPackageTypeIdentifier,
                             Description = this.SKUPackageTypeDescription
                           };
        }
        return _packageType;
      }

      set
      {
        // A null assignment is ignored and leaves the previous package type and its flattened
        // fields in place.
        if (value != null)
        {

          _packageType = value;

          this.SKUPackageTypeEntityKey = _packageType.EntityKey;
          this.SKUPackageTypeIdentifier = _packageType.Identifier;
          this.SKUPackageTypeDescription = _packageType.Description;

          this.RaisePropertyChanged("PackageType");
        }
      }
    }

    /// <summary>
    /// Gets or sets the product type
    /// </summary>
    public ProductType ProductType
    {
      get
      {
        if (_productType == null)
        {
          // Unlike SKU and PackageType, no ProductType is built while the entity key is null, so
          // this getter can return null. Each such read tries again, and an object is cached once
          // a key is present.
          if (this.SKUProductTypeEntityKey != null)
          {
            _productType = new ProductType
                             {
                               EntityKey = (long)this.SKUProductTypeEntityKey,
                               Identifier = this.SKUProductTypeIdentifier,
                               Description = this.SKUProductTypeDescription
                             };
          }
        }
        return _productType;
      }

      set
      {
        // Null is ignored here too, so a product type cannot be cleared through this setter.
        if (value != null)
        {

          _productType = value;

          // The setter here wasn't allowing for null, so only include otherwise.
          this.SKUProductTypeEntityKey = _productType.EntityKey;
          this.SKUProductTypeIdentifier = _productType.Identifier;
          this.SKUProductTypeDescription = _productType.Description;

          this.RaisePropertyChanged("ProductType");
        }
      }
    }
    /// <summary>
    /// The route that this item will be delivered on
    /// </summary>
    public Route Route { get; set; }

    /// <summary>
    /// Gets or sets the task
    /// </summary>
    public Task Task { get; set; }

    #endregion Associated Entities

    /// <summary>
    /// The LineItem type in an internationalized format.
    /// </summary>
    public string LocalizedLineItemType
    {
      get
      {
        return this.Type.ToLocalizedString();
      }
    }

    /// <summary>
    /// The QuantityInputQuality in an internationalized format.
    /// </summary>
    public string LocalizedQuantityInputQuality
    {
      get
      {
        return this.QuantityInputQuality.ToLocalizedString();
      }
    }

    /// <summary>
    /// The display group for the QuantityInputTimestamp.
    /// </summary>
    public DateTimeDisplayGroup QuantityInputTimestampDisplayGroup
    {
      get
      {
        // The task location's time zone is used when both the task and its location exist.
        // Otherwise the group is built without a time zone.
        if (Task != null && Task.Location != null)
        {
          return new DateTimeDisplayGroup(this.QuantityInputTimestamp, Task.Location.TimeZone);
        }

        return new DateTimeDisplayGroup(this.QuantityInputTimestamp);
      }
    }

    #region Client Only Members

    /// <summary>
    /// Gets or sets the client order type
    /// </summary>
    public ClientOrderType ClientOrderType { get; set; }

    /// <summary>
    /// Gets the size one quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="Quantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize QuantitiesSize1
    {
      get
      {
        // The result is null when no Quantities object is present. The other size getters below
        // follow the same rule for their own quantity sets.
        if (this.Quantities == null)
        {
          return null;
        }

        // A new pair is built on every read and the quality is evaluated again each time, so it
        // follows the current Task rather than a stored value.
        return new QualityPairedSize(this.Quantities.Size1, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size two quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="Quantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize QuantitiesSize2
    {
      get
      {
        if (this.Quantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.Quantities.Size2, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size three quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="Quantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize QuantitiesSize3
    {
      get
      {
        if (this.Quantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.Quantities.Size3, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size one over quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="OverQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize OverQuantitiesSize1
    {
      get
      {
        if (this.OverQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.OverQuantities.Size1, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size two over quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="OverQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize OverQuantitiesSize2
    {
      get
      {
        if (this.OverQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.OverQuantities.Size2, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size three over quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="OverQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize OverQuantitiesSize3
    {
      get
      {
        if (this.OverQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.OverQuantities.Size3, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size one short quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="ShortQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize ShortQuantitiesSize1
    {
      get
      {
        if (this.ShortQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.ShortQuantities.Size1, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size two short quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="ShortQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize ShortQuantitiesSize2
    {
      get
      {
        if (this.ShortQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.ShortQuantities.Size2, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size three short quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="ShortQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize ShortQuantitiesSize3
    {
      get
      {
        if (this.ShortQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.ShortQuantities.Size3, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size one damaged quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="DamagedQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize DamagedQuantitiesSize1
    {
      get
      {
        if (this.DamagedQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.DamagedQuantities.Size1, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size two damaged quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="DamagedQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize DamagedQuantitiesSize2
    {
      get
      {
        if (this.DamagedQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.DamagedQuantities.Size2, this.QualityForSize());
      }
    }

    /// <summary>
    /// Gets the size three damaged quantity
    /// </summary>
    /// <remarks>
    ///   Will be null if the <see cref="DamagedQuantities" /> property is not set.
    /// </remarks>
    public QualityPairedSize DamagedQuantitiesSize3
    {
      get
      {
        if (this.DamagedQuantities == null)
        {
          return null;
        }

        return new QualityPairedSize(this.DamagedQuantities.Size3, this.QualityForSize());
      }
    }

    /// <summary>
    /// Determines the data quality for the size quantity fields
    /// </summary>
    /// <returns>The data quality</returns>
    private DataQuality QualityForSize()
    {
      // The result stays NotSet when there is no Task, or when the task yields no stop action for
      // size quality.
      var result = DataQuality.NotSet;

      if (this.Task != null)
      {
        var stopAction = this.Task.GetFirstStopActionForSizeQuality();
        if (stopAction == null)
        {
          return result;
        }
        // The quality of the serviceable stop's departure time is converted to a quantity data
        // quality. This requires the stop action to carry a ServiceableStop with a DepartureTime.
        result = stopAction.ServiceableStop.DepartureTime.Quality.ToQuantityDataQuality();
      }
      return result;
    }

    #endregion Client Only Members

    #region Enums as Strings

    #region Type

    /// <summary>
    /// The line item type
    /// </summary>
    [DataMember]  // by default, DataMember does not serialize enums as strings!
    public LineItemType Type
    {
      get
      {
        LineItemType lintItemType;
        // Enum.TryParse leaves the default value (0, None) when the stored string is null, empty,
        // or not a name or number of LineItemType. The result flag is ignored, so bad data reads
        // as None instead of failing. Names match case-sensitively: "Pickup" or "2" give Pickup,
        // while "pickup" gives None.
        Enum.TryParse<LineItemType>(LineItemType_Type, out lintItemType);
        return lintItemType;
      }
      // The value is stored as the member name, so Transfer becomes "Transfer", which the getter
      // parses back.
      set { this.LineItemType_Type = value.ToString(); }
    }

    #endregion Type

    #region MobileQuantityItemSource

    /// <summary>
    /// The mobile quantity item source.
    /// </summary>
    [DataMember]  // by default, DataMember does not serialize enums as strings!
    public MobileQuantityItemSource Source
    {
      get
      {
        MobileQuantityItemSource mqis;
        // As with Type, a missing or unparsable string reads as the member with value 0.
        Enum.TryParse<MobileQuantityItemSource>(MobileQuantityItemSource_Source, out mqis);
        return mqis;
      }
      set { this.MobileQuantityItemSource_Source = value.ToString(); }
    }

    #endregion MobileQuantityItemSource

    #region NetworkHazmatTypeFlags

    /// <summary>
    /// The Hazmat type flags.
    /// </summary>
    [DataMember]  // by default, DataMember does not serialize enums as strings!
    public NetworkHazmatTypeFlags HazmatTypeFlags
    {
      get
      {
        NetworkHazmatTypeFlags ntwrkHzmtTypeFlgs;
        // Combined flags round-trip. ToString gives a comma-separated name list or a number, and
        // TryParse accepts either; any other text reads as value 0.
        Enum.TryParse<NetworkHazmatTypeFlags>(NetworkHazmatTypeFlags_HazmatTypeFlags, out ntwrkHzmtTypeFlgs);
        return ntwrkHzmtTypeFlgs;
      }
      set { this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); }
    }

    #endregion NetworkHazmatTypeFlags

    #region QuantityInputQuality

    /// <summary>
    /// The QuantityInputQuality.
    /// </summary>
    [DataMember]  // by default, DataMember does not serialize enums as strings!
    public QuantityInputQuality QuantityInputQuality
    {
      get
      {
        QuantityInputQuality qip;
        // Missing or unrecognised text reads as the value 0 member instead of throwing.
        Enum.TryParse<QuantityInputQuality>(QuantityInputQuality_QuantityInputQuality, out qip);
        return qip;
      }
      set { this.QuantityInputQuality_QuantityInputQuality = value.ToString(); }
    }

    #endregion QuantityInputQuality

    #endregion Enums as Strings

    #region Access To EntityTypeAttributes

    /// <summary>
    /// The entity component type attributes.
    /// </summary>
    public static EntityTypeAttributes EntityTypeAttributes =
    new EntityTypeAttributes
    {
      TitlePlural = ProjectResources.LineItemTitlePlural,
      TitleSingular = ProjectResources.LineItemTitleSingular,
      IconImageSmall = ProjectResources.LineItemIconImageSmall,
      FunctionalGroup = null,
      HasPermissions = false,
      HasImportOptions = false,
      IsCacheable = false
    };

    #endregion Access To EntityTypeAttributes

    #region Validation Rules

    /// <summary>
    /// Identifier validation rules.
    /// </summary>
    public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

    /// <summary>
    /// LineItem's SKU identifier validator.
    /// </summary>
    public static IdentifierValidationRule SKUIdentifierValidator = new IdentifierValidationRule();

    /// <summary>
    /// LineItem's Description validation rules.
    /// </summary>
    public static DescriptionValidationRule SKUDescriptionValidator = new DescriptionValidationRule { MaxLength = 60 };

    /// <summary>
    /// LineItem's required SKU validator.
    /// </summary>
    public static RequiredValidationRule SKUValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.SKUCaption };

    /// <summary>
    /// Line Item's size one quantities validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two quantities validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three quantities validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesSize3Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size one planned quantities validator.
    /// </summary>
    public static QuantitiesValidationRule PlannedQuantitiesSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two planned quantities validator.
    /// </summary>
    public static QuantitiesValidationRule PlannedQuantitiesSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three planned quantities validator.
    /// </summary>
    public static QuantitiesValidationRule PlannedQuantitiesSize3Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size one quantities difference validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesDifferenceSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two quantities difference validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesDifferenceSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three quantities difference validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesDifferenceSize3Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size one quantities percentage difference validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesPercentageDifferenceSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two quantities percentage difference validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesPercentageDifferenceSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three quantities percentage difference validator.
    /// </summary>
    public static QuantitiesValidationRule QuantitiesPercentageDifferenceSize3Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size one over quantities validator.
    /// </summary>
    public static QuantitiesValidationRule OverQuantitiesSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two over quantities validator.
    /// </summary>
    public static QuantitiesValidationRule OverQuantitiesSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three over quantities validator.
    /// </summary>
    public static QuantitiesValidationRule OverQuantitiesSize3Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size one short quantities validator.
    /// </summary>
    public static QuantitiesValidationRule ShortQuantitiesSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two short quantities validator.
    /// </summary>
    public static QuantitiesValidationRule ShortQuantitiesSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three short quantities validator.
    /// </summary>
    public static QuantitiesValidationRule ShortQuantitiesSize3Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size one damaged quantities validator.
    /// </summary>
    public static QuantitiesValidationRule DamagedQuantitiesSize1Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size two damaged quantities validator.
    /// </summary>
    public static QuantitiesValidationRule DamagedQuantitiesSize2Validator = new QuantitiesValidationRule();

    /// <summary>
    /// Line Item's size three damaged quantities validator.
    /// </summary>
    public static QuantitiesValidationRule DamagedQuantitiesSize3Validator = new QuantitiesValidationRule();

    #endregion Validation Rules
  }
}
