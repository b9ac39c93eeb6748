namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows.Markup;
    using Fenrario.Base.Measurement;
    using Fenrario.Base.Persistence;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.SystemExtensions;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// GENERATED CODE. Definition of delivery details update actions.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"DeliveryDetailsUpdateAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class DeliveryDetailsUpdateAction: MobileDeviceAction
    {

        [OptionalField]
        private DetailItem[] DetailItemsField;

        [OptionalField]
        private Stop.Identity StopKeyField;
        /// <summary>
        /// Gets or sets detail items field.
        /// </summary>
        [DataMember]
        public DetailItem[] DetailItems
        {
            get => this.DetailItemsField;

            set => this.DetailItemsField = value;
        }
        /// <summary>
        /// Gets or sets stop key field.
        /// </summary>
        [DataMember]
        public Stop.Identity StopKey
        {
            get => this.StopKeyField;

            set => this.StopKeyField = value;
        }

        /// <summary>
        /// Delivery details order detail item.
        /// </summary>
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        [DataContract(Name = @"DeliveryDetailsUpdateAction.OrderDetailItem", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class OrderDetailItem: DetailItem
        {

            [OptionalField]
            private DeliveryDetailsUpdateAction.DetailItemQuantities DeliveryQuantitiesField;

            [OptionalField]
            private DeliveryDetailsUpdateAction.DetailItemQuantities PickupQuantitiesField;
            /// <summary>
            /// Gets or sets delivery quantities field.
            /// </summary>
            [DataMember]
            public DeliveryDetailsUpdateAction.DetailItemQuantities DeliveryQuantities
            {
                get => this.DeliveryQuantitiesField;

                set => this.DeliveryQuantitiesField = value;
            }
            /// <summary>
            /// Gets or sets pickup quantities field.
            /// </summary>
            [DataMember]
            public DeliveryDetailsUpdateAction.DetailItemQuantities PickupQuantities
            {
                get => this.PickupQuantitiesField;

                set => this.PickupQuantitiesField = value;
            }
        }

        /// <summary>
        /// Delivery details quantities.
        /// </summary>
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        [DataContract(Name = @"DeliveryDetailsUpdateAction.DetailItemQuantities", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class DetailItemQuantities: DataTransferObject
        {

            [OptionalField]
            private double DamagedField;

            [OptionalField]
            private Quantities DamagedQuantitiesField;

            [OptionalField]
            private string DamagedReasonCodeField;

            [OptionalField]
            private string FreeformDamagedReasonCodeField;

            [OptionalField]
            private string FreeformOverReasonCodeField;

            [OptionalField]
            private string FreeformQuantityReasonCodeField;

            [OptionalField]
            private string FreeformShortReasonCodeField;

            [OptionalField]
            private System.Nullable<DateTime> InputTimestampField;

            [OptionalField]
            private double OverField;

            [OptionalField]
            private Quantities OverQuantitiesField;

            [OptionalField]
            private string OverReasonCodeField;

            [OptionalField]
            private Quantities QuantitiesField;

            [OptionalField]
            private double QuantityField;

            [OptionalField]
            private string QuantityInputQuality_InputQualityField;

            [OptionalField]
            private string QuantityReasonCodeField;

            [OptionalField]
            private double ShortField;

            [OptionalField]
            private Quantities ShortQuantitiesField;

            [OptionalField]
            private string ShortReasonCodeField;
            /// <summary>
            /// Gets or sets damaged field.
            /// </summary>
            [DataMember]
            public double Damaged
            {
                get => this.DamagedField;

                set => this.DamagedField = value;
            }
            /// <summary>
            /// Gets or sets damaged quantities field.
            /// </summary>
            [DataMember]
            public Quantities DamagedQuantities
            {
                get => this.DamagedQuantitiesField;

                set => this.DamagedQuantitiesField = value;
            }
            /// <summary>
            /// Gets or sets damaged reason code field.
            /// </summary>
            [DataMember]
            public string DamagedReasonCode
            {
                get => this.DamagedReasonCodeField;

                set => this.DamagedReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets freeform damaged reason code field.
            /// </summary>
            [DataMember]
            public string FreeformDamagedReasonCode
            {
                get => this.FreeformDamagedReasonCodeField;

                set => this.FreeformDamagedReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets freeform over reason code field.
            /// </summary>
            [DataMember]
            public string FreeformOverReasonCode
            {
                get => this.FreeformOverReasonCodeField;

                set => this.FreeformOverReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets freeform quantity reason code field.
            /// </summary>
            [DataMember]
            public string FreeformQuantityReasonCode
            {
                get => this.FreeformQuantityReasonCodeField;

                set => this.FreeformQuantityReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets freeform short reason code field.
            /// </summary>
            [DataMember]
            public string FreeformShortReasonCode
            {
                get => this.FreeformShortReasonCodeField;

                set => this.FreeformShortReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets input timestamp field.
            /// </summary>
            [DataMember]
            public System.Nullable<DateTime> InputTimestamp
            {
                get => this.InputTimestampField;

                set => this.InputTimestampField = value;
            }
            /// <summary>
            /// Gets or sets over field.
            /// </summary>
            [DataMember]
            public double Over
            {
                get => this.OverField;

                set => this.OverField = value;
            }
            /// <summary>
            /// Gets or sets over quantities field.
            /// </summary>
            [DataMember]
            public Quantities OverQuantities
            {
                get => this.OverQuantitiesField;

                set => this.OverQuantitiesField = value;
            }
            /// <summary>
            /// Gets or sets over reason code field.
            /// </summary>
            [DataMember]
            public string OverReasonCode
            {
                get => this.OverReasonCodeField;

                set => this.OverReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets quantities field.
            /// </summary>
            [DataMember]
            public Quantities Quantities
            {
                get => this.QuantitiesField;

                set => this.QuantitiesField = value;
            }
            /// <summary>
            /// Gets or sets quantity field.
            /// </summary>
            [DataMember]
            public double Quantity
            {
                get => this.QuantityField;

                set => this.QuantityField = value;
            }
            /// <summary>
            /// Gets or sets quantity input quality input quality field.
            /// </summary>
            [DataMember]
            public string QuantityInputQuality_InputQuality
            {
                get => this.QuantityInputQuality_InputQualityField;

                set => this.QuantityInputQuality_InputQualityField = value;
            }
            /// <summary>
            /// Gets or sets quantity reason code field.
            /// </summary>
            [DataMember]
            public string QuantityReasonCode
            {
                get => this.QuantityReasonCodeField;

                set => this.QuantityReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets short field.
            /// </summary>
            [DataMember]
            public double Short
            {
                get => this.ShortField;

                set => this.ShortField = value;
            }
            /// <summary>
            /// Gets or sets short quantities field.
            /// </summary>
            [DataMember]
            public Quantities ShortQuantities
            {
                get => this.ShortQuantitiesField;

                set => this.ShortQuantitiesField = value;
            }
            /// <summary>
            /// Gets or sets short reason code field.
            /// </summary>
            [DataMember]
            public string ShortReasonCode
            {
                get => this.ShortReasonCodeField;

                set => this.ShortReasonCodeField = value;
            }
            /// <summary>
            /// Gets or sets input quality.
            /// </summary>
            [DataMember]
            public QuantityInputQuality InputQuality
            {
                get
                {
                    QuantityInputQuality value;
                    _ = Enum.TryParse(this.QuantityInputQuality_InputQuality, out value);
                    return value;
                }

                set => this.QuantityInputQuality_InputQuality = value.ToString();
            }
        }

        /// <summary>
        /// Delivery details line item detail item.
        /// </summary>
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        [DataContract(Name = @"DeliveryDetailsUpdateAction.LineItemDetailItem", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public class LineItemDetailItem: DetailItem
        {

            [OptionalField]
            private string OrderIdentifierField;

            [OptionalField]
            private DeliveryDetailsUpdateAction.DetailItemQuantities QuantitiesField;
            /// <summary>
            /// Gets or sets order identifier field.
            /// </summary>
            [DataMember]
            public string OrderIdentifier
            {
                get => this.OrderIdentifierField;

                set => this.OrderIdentifierField = value;
            }
            /// <summary>
            /// Gets or sets quantities field.
            /// </summary>
            [DataMember]
            public DeliveryDetailsUpdateAction.DetailItemQuantities Quantities
            {
                get => this.QuantitiesField;

                set => this.QuantitiesField = value;
            }
        }
    }
}
