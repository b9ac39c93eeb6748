namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Interfaces;
    using Resources;

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportOrderInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportOrderInfo : ImportOrderBaseInfo, IEntityTypeAttributesAware 
    {
        #region Static

        /// <inheritdoc />
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.OrderEntityTitlePlural,
            TitleSingular = ProjectResources.OrderEntityTitleSingular,
            IconImageSmall = ProjectResources.OrderIconImageSmall,
            ImportIconImage = ProjectResources.OrderImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Orders,
            HasPermissions = false,
            HasImportOptions = true,
            IsCacheable = false
        };

        #endregion

        #region Fields

        [OptionalField]
        private string BeginDateField;

        [OptionalField]
        private Quantities DeliveryCategory1QuantitiesField;

        [OptionalField]
        private Quantities DeliveryCategory2QuantitiesField;

        [OptionalField]
        private Quantities DeliveryCategory3QuantitiesField;

        [OptionalField]
        private string EndDateField;

        [OptionalField]
        private string EntryMethod_EntryMethodField;

        [OptionalField]
        private long ManagedByUserEntityKeyField;

        [OptionalField]
        private double? NetRevenueField;

        [OptionalField]
        private string OrderSessionDateField;

        [OptionalField]
        private Quantities PickupCategory1QuantitiesField;

        [OptionalField]
        private Quantities PickupCategory2QuantitiesField;

        [OptionalField]
        private Quantities PickupCategory3QuantitiesField;

        [OptionalField]
        private string PreferredRouteIdentifierOverrideField;

        [OptionalField]
        private long? SessionEntityKeyField;

        [OptionalField]
        private string SpecialInstructionsField;

        [OptionalField]
        private string TakenByField;

        #endregion

        #region Properties

        [DataMember]
        public string BeginDate
        {
            get { return BeginDateField; }
            set { BeginDateField = value; }
        }

        [DataMember]
        public Quantities DeliveryCategory1Quantities
        {
            get { return DeliveryCategory1QuantitiesField; }
            set { DeliveryCategory1QuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryCategory2Quantities
        {
            get { return DeliveryCategory2QuantitiesField; }
            set { DeliveryCategory2QuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryCategory3Quantities
        {
            get { return DeliveryCategory3QuantitiesField; }
            set { DeliveryCategory3QuantitiesField = value; }
        }

        [DataMember]
        public string EndDate
        {
            get { return EndDateField; }
            set { EndDateField = value; }
        }

        [DataMember]
        public string EntryMethod_EntryMethod
        {
            get { return EntryMethod_EntryMethodField; }
            set { EntryMethod_EntryMethodField = value; }
        }

        [DataMember]
        public long ManagedByUserEntityKey
        {
            get { return ManagedByUserEntityKeyField; }
            set { ManagedByUserEntityKeyField = value; }
        }

        [DataMember]
        public double? NetRevenue
        {
            get { return NetRevenueField; }
            set { NetRevenueField = value; }
        }

        [DataMember]
        public string OrderSessionDate
        {
            get { return OrderSessionDateField; }
            set { OrderSessionDateField = value; }
        }

        [DataMember]
        public Quantities PickupCategory1Quantities
        {
            get { return PickupCategory1QuantitiesField; }
            set { PickupCategory1QuantitiesField = value; }
        }

        [DataMember]
        public Quantities PickupCategory2Quantities
        {
            get { return PickupCategory2QuantitiesField; }
            set { PickupCategory2QuantitiesField = value; }
        }

        [DataMember]
        public Quantities PickupCategory3Quantities
        {
            get { return PickupCategory3QuantitiesField; }
            set { PickupCategory3QuantitiesField = value; }
        }

        [DataMember]
        public string PreferredRouteIdentifierOverride
        {
            get { return PreferredRouteIdentifierOverrideField; }
            set { PreferredRouteIdentifierOverrideField = value; }
        }

        [DataMember]
        public long? SessionEntityKey
        {
            get { return SessionEntityKeyField; }
            set { SessionEntityKeyField = value; }
        }

        [DataMember]
        public string SpecialInstructions
        {
            get { return SpecialInstructionsField; }
            set { SpecialInstructionsField = value; }
        }

        [DataMember]
        public string TakenBy
        {
            get { return TakenByField; }
            set { TakenByField = value; }
        }

        #endregion

        #region Calculated Properties

        [DataMember]
        public EntryMethod EntryMethod
        {
            get
            {
                Enum.TryParse(EntryMethod_EntryMethod, out EntryMethod value);
                return value;
            }
            set
            {
                EntryMethod_EntryMethod = value.ToString();
            }
        }

        #endregion
    }
}
