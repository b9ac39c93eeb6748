using Fenrario.Apex.Client.Common.Core.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "LineItem", Namespace = "http://fenrario.com/apex/DataContracts/")]
  public partial class LineItem : DomainEntity, IEntityTypeAttributesAware, IDescribableEntity
  {
    [OptionalField]
    private Quantities DamagedQuantitiesField;

    [OptionalField]
    private QuantityReasonCode DamagedQuantitiesReasonCodeField;

    [OptionalField]
    private string DamagedQuantitiesReasonCodeDescriptionField;

    [OptionalField]
    private string IdentifierField;

    [OptionalField]
    private bool IsDriverAddedField;

    [OptionalField]
    private string LineItemType_TypeField;

    [OptionalField]
    private string MobileQuantityItemSource_SourceField;

    [OptionalField]
    private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;

    [OptionalField]
    private Quantities OverQuantitiesField;

    [OptionalField]
    private QuantityReasonCode OverQuantitiesReasonCodeField;

    [OptionalField]
    private string OverQuantitiesReasonCodeDescriptionField;

    [OptionalField]
    private Quantities PlannedQuantitiesField;

    [OptionalField]
    private Quantities QuantitiesField;

    [OptionalField]
    private Quantities QuantitiesDifferenceField;

    [OptionalField]
    private Quantities QuantitiesPercentageDifferenceField;

    [OptionalField]
    private QuantityReasonCode QuantitiesReasonCodeField;

    [OptionalField]
    private string QuantitiesReasonCodeDescriptionField;

    [OptionalField]
    private string QuantityInputQuality_QuantityInputQualityField;

    [OptionalField]
    private DateTime? QuantityInputTimestampField;

    [OptionalField]
    private Quantities RestrictivenessField;

    [OptionalField]
    private string SKUDescriptionField;

    [OptionalField]
    private long SKUEntityKeyField;

    [OptionalField]
    private string SKUIdentifierField;

    [OptionalField]
    private bool SKUIsDeletedField;

    [OptionalField]
    private string SKUPackageTypeDescriptionField;

    [OptionalField]
    private long SKUPackageTypeEntityKeyField;

    [OptionalField]
    private string SKUPackageTypeIdentifierField;

    [OptionalField]
    private string SKUProductTypeDescriptionField;

    [OptionalField]
    private long? SKUProductTypeEntityKeyField;

    [OptionalField]
    private string SKUProductTypeIdentifierField;

    [OptionalField]
    private Quantities ShortQuantitiesField;

    [OptionalField]
    private QuantityReasonCode ShortQuantitiesReasonCodeField;

    [OptionalField]
    private string ShortQuantitiesReasonCodeDescriptionField;

    [OptionalField]
    private Quantities UnassignedRestrictivenessField;

    [OptionalField]
    private VerificationHistoryItem[] VerificationHistoryField;

    [OptionalField]
    private WorkflowExtension[] WorkflowExtensionsField;

    [DataMember]
    public Quantities DamagedQuantities
    {
      get { return this.DamagedQuantitiesField; }
      set { this.DamagedQuantitiesField = value; }
    }

    [DataMember]
    public QuantityReasonCode DamagedQuantitiesReasonCode
    {
      get { return this.DamagedQuantitiesReasonCodeField; }
      set { this.DamagedQuantitiesReasonCodeField = value; }
    }

    [DataMember]
    public string DamagedQuantitiesReasonCodeDescription
    {
      get { return this.DamagedQuantitiesReasonCodeDescriptionField; }
      set { this.DamagedQuantitiesReasonCodeDescriptionField = value; }
    }

    [DataMember]
    public string Identifier
    {
      get { return this.IdentifierField; }
      set { this.IdentifierField = value; }
    }

    [DataMember]
    public bool IsDriverAdded
    {
      get { return this.IsDriverAddedField; }
      set { this.IsDriverAddedField = value; }
    }

    [DataMember]
    public string LineItemType_Type
    {
      get { return this.LineItemType_TypeField; }
      set { this.LineItemType_TypeField = value; }
    }

    [DataMember]
    public string MobileQuantityItemSource_Source
    {
      get { return this.MobileQuantityItemSource_SourceField; }
      set { this.MobileQuantityItemSource_SourceField = value; }
    }

    [DataMember]
    public string NetworkHazmatTypeFlags_HazmatTypeFlags
    {
      get { return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
      set { this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
    }

    [DataMember]
    public Quantities OverQuantities
    {
      get { return this.OverQuantitiesField; }
      set { this.OverQuantitiesField = value; }
    }

    [DataMember]
    public QuantityReasonCode OverQuantitiesReasonCode
    {
      get { return this.OverQuantitiesReasonCodeField; }
      set { this.OverQuantitiesReasonCodeField = value; }
    }

    [DataMember]
    public string OverQuantitiesReasonCodeDescription
    {
      get { return this.OverQuantitiesReasonCodeDescriptionField; }
      set { this.OverQuantitiesReasonCodeDescriptionField = value; }
    }

    [DataMember]
    public Quantities PlannedQuantities
    {
      get { return this.PlannedQuantitiesField; }
      set { this.PlannedQuantitiesField = value; }
    }

    [DataMember]
    public Quantities Quantities
    {
      get { return this.QuantitiesField; }
      set { this.QuantitiesField = value; }
    }

    [DataMember]
    public Quantities QuantitiesDifference
    {
      get { return this.QuantitiesDifferenceField; }
      set { this.QuantitiesDifferenceField = value; }
    }

    [DataMember]
    public Quantities QuantitiesPercentageDifference
    {
      get { return this.QuantitiesPercentageDifferenceField; }
      set { this.QuantitiesPercentageDifferenceField = value; }
    }

    [DataMember]
    public QuantityReasonCode QuantitiesReasonCode
    {
      get { return this.QuantitiesReasonCodeField; }
      set { this.QuantitiesReasonCodeField = value; }
    }

    [DataMember]
    public string QuantitiesReasonCodeDescription
    {
      get { return this.QuantitiesReasonCodeDescriptionField; }
      set { this.QuantitiesReasonCodeDescriptionField = value; }
    }

    [DataMember]
    public string QuantityInputQuality_QuantityInputQuality
    {
      get { return this.QuantityInputQuality_QuantityInputQualityField; }
      set { this.QuantityInputQuality_QuantityInputQualityField = value; }
    }

    [DataMember]
    public DateTime? QuantityInputTimestamp
    {
      get { return this.QuantityInputTimestampField; }
      set { this.QuantityInputTimestampField = value; }
    }

    [DataMember]
    public Quantities Restrictiveness
    {
      get { return this.RestrictivenessField; }
      set { this.RestrictivenessField = value; }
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

    [DataMember]
    public bool SKUIsDeleted
    {
      get { return this.SKUIsDeletedField; }
      set { this.SKUIsDeletedField = value; }
    }

    [DataMember]
    public string SKUPackageTypeDescription
    {
      get { return this.SKUPackageTypeDescriptionField; }
      set { this.SKUPackageTypeDescriptionField = value; }
    }

    [DataMember]
    public long SKUPackageTypeEntityKey
    {
      get { return this.SKUPackageTypeEntityKeyField; }
      set { this.SKUPackageTypeEntityKeyField = value; }
    }

    [DataMember]
    public string SKUPackageTypeIdentifier
    {
      get { return this.SKUPackageTypeIdentifierField; }
      set { this.SKUPackageTypeIdentifierField = value; }
    }

    [DataMember]
    public string SKUProductTypeDescription
    {
      get { return this.SKUProductTypeDescriptionField; }
      set { this.SKUProductTypeDescriptionField = value; }
    }

    [DataMember]
    public long? SKUProductTypeEntityKey
    {
      get { return this.SKUProductTypeEntityKeyField; }
      set { this.SKUProductTypeEntityKeyField = value; }
    }

    [DataMember]
    public string SKUProductTypeIdentifier
    {
      get { return this.SKUProductTypeIdentifierField; }
      set { this.SKUProductTypeIdentifierField = value; }
    }

    [DataMember]
    public Quantities ShortQuantities
    {
      get { return this.ShortQuantitiesField; }
      set { this.ShortQuantitiesField = value; }
    }

    [DataMember]
    public QuantityReasonCode ShortQuantitiesReasonCode
    {
      get { return this.ShortQuantitiesReasonCodeField; }
      set { this.ShortQuantitiesReasonCodeField = value; }
    }

    [DataMember]
    public string ShortQuantitiesReasonCodeDescription
    {
      get { return this.ShortQuantitiesReasonCodeDescriptionField; }
      set { this.ShortQuantitiesReasonCodeDescriptionField = value; }
    }

    [DataMember]
    public Quantities UnassignedRestrictiveness
    {
      get { return this.UnassignedRestrictivenessField; }
      set { this.UnassignedRestrictivenessField = value; }
    }

    [DataMember]
    public VerificationHistoryItem[] VerificationHistory
    {
      get { return this.VerificationHistoryField; }
      set { this.VerificationHistoryField = value; }
    }

    [DataMember]
    public WorkflowExtension[] WorkflowExtensions
    {
      get { return this.WorkflowExtensionsField; }
      set { this.WorkflowExtensionsField = value; }
    }
  }
}
