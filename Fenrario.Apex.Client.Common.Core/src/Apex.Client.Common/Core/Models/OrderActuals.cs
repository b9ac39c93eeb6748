using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "OrderActuals", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [SerializableAttribute()]
    public class OrderActuals : DataTransferObject
    {
        [OptionalFieldAttribute()]
        private double DeliveryDamagedQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities DeliveryDamagedQuantityField;

        [OptionalFieldAttribute()]
        private double DeliveryOverQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities DeliveryOverQuantityField;

        [OptionalFieldAttribute()]
        private double DeliveryQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities DeliveryQuantityField;

        [OptionalFieldAttribute()]
        private double DeliveryShortQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities DeliveryShortQuantityField;

        [OptionalFieldAttribute()]
        private long EntityKeyField;

        [OptionalFieldAttribute()]
        private LineItemActuals[] LineItemsField;

        [OptionalFieldAttribute()]
        private double PickupDamagedQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities PickupDamagedQuantityField;

        [OptionalFieldAttribute()]
        private double PickupOverQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities PickupOverQuantityField;

        [OptionalFieldAttribute()]
        private double PickupQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities PickupQuantityField;

        [OptionalFieldAttribute()]
        private double PickupShortQuantitiesField;

        [OptionalFieldAttribute()]
        private Quantities PickupShortQuantityField;

        [DataMemberAttribute()]
        public double DeliveryDamagedQuantities
        {
            get { return this.DeliveryDamagedQuantitiesField; }
            set { this.DeliveryDamagedQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities DeliveryDamagedQuantity
        {
            get { return this.DeliveryDamagedQuantityField; }
            set { this.DeliveryDamagedQuantityField = value; }
        }

        [DataMemberAttribute()]
        public double DeliveryOverQuantities
        {
            get { return this.DeliveryOverQuantitiesField; }
            set { this.DeliveryOverQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities DeliveryOverQuantity
        {
            get { return this.DeliveryOverQuantityField; }
            set { this.DeliveryOverQuantityField = value; }
        }

        [DataMemberAttribute()]
        public double DeliveryQuantities
        {
            get { return this.DeliveryQuantitiesField; }
            set { this.DeliveryQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities DeliveryQuantity
        {
            get { return this.DeliveryQuantityField; }
            set { this.DeliveryQuantityField = value; }
        }

        [DataMemberAttribute()]
        public double DeliveryShortQuantities
        {
            get { return this.DeliveryShortQuantitiesField; }
            set { this.DeliveryShortQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities DeliveryShortQuantity
        {
            get { return this.DeliveryShortQuantityField; }
            set { this.DeliveryShortQuantityField = value; }
        }

        [DataMemberAttribute()]
        public long EntityKey
        {
            get { return this.EntityKeyField; }
            set { this.EntityKeyField = value; }
        }

        [DataMemberAttribute()]
        public LineItemActuals[] LineItems
        {
            get { return this.LineItemsField; }
            set { this.LineItemsField = value; }
        }

        [DataMemberAttribute()]
        public double PickupDamagedQuantities
        {
            get { return this.PickupDamagedQuantitiesField; }
            set { this.PickupDamagedQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities PickupDamagedQuantity
        {
            get { return this.PickupDamagedQuantityField; }
            set { this.PickupDamagedQuantityField = value; }
        }

        [DataMemberAttribute()]
        public double PickupOverQuantities
        {
            get { return this.PickupOverQuantitiesField; }
            set { this.PickupOverQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities PickupOverQuantity
        {
            get { return this.PickupOverQuantityField; }
            set { this.PickupOverQuantityField = value; }
        }

        [DataMemberAttribute()]
        public double PickupQuantities
        {
            get { return this.PickupQuantitiesField; }
            set { this.PickupQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities PickupQuantity
        {
            get { return this.PickupQuantityField; }
            set { this.PickupQuantityField = value; }
        }

        [DataMemberAttribute()]
        public double PickupShortQuantities
        {
            get { return this.PickupShortQuantitiesField; }
            set { this.PickupShortQuantitiesField = value; }
        }

        [DataMemberAttribute()]
        public Quantities PickupShortQuantity
        {
            get { return this.PickupShortQuantityField; }
            set { this.PickupShortQuantityField = value; }
        }

        /// <summary>
        /// Gets the order unique identifier (human readable).
        /// </summary>
        public string Identifier { get; protected set; }

        /// <summary>
        /// Gets the task type (delivery/pickup).
        /// </summary>
        public TaskType Type { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the OrderActuals class.
        /// </summary>
        /// <param name="stopActions">A set of stop actions to sum up.</param>
        public OrderActuals(IEnumerable<StopAction> stopActions)
        {
            var entityKey = stopActions.FirstOrDefault();

            EntityKey = entityKey.OrderEntityKey;
            Identifier = entityKey.OrderIdentifier;

            DeliveryQuantity = new Quantities();
            DeliveryOverQuantity = new Quantities();
            DeliveryShortQuantity = new Quantities();
            DeliveryDamagedQuantity = new Quantities();

            PickupQuantity = new Quantities();
            PickupOverQuantity = new Quantities();
            PickupShortQuantity = new Quantities();
            PickupDamagedQuantity = new Quantities();

            List<LineItemActuals> lineItems = new List<LineItemActuals>();

            foreach (StopAction sa in stopActions.Where(sa => sa.IsCurrent))
            {
                if (sa.Task.Type == TaskType.Delivery)
                {
                    DeliveryQuantity += sa.Quantities;
                    DeliveryOverQuantity += sa.OverQuantities;
                    DeliveryShortQuantity += sa.ShortQuantities;
                    DeliveryDamagedQuantity += sa.DamagedQuantities;
                }

                if (sa.Task.Type == TaskType.Pickup)
                {
                    PickupQuantity += sa.Quantities;
                    PickupOverQuantity += sa.OverQuantities;
                    PickupShortQuantity += sa.ShortQuantities;
                    PickupDamagedQuantity += sa.DamagedQuantities;
                }

                if ((sa.StopActionLineItemQuantities != null) && (sa.StopActionLineItemQuantities.Length > 0))
                {
                    lineItems.AddRange(sa.StopActionLineItemQuantities.Select(l => new LineItemActuals(Identifier, l.LineItem)));
                }
            }

            LineItems = lineItems.ToArray();
        }

        /// <summary>
        /// Recalculate Quantities.
        /// </summary>
        public void RecalculateQuantitiesFromLineItems()
        {
            DeliveryQuantity = new Quantities();
            DeliveryOverQuantity = new Quantities();
            DeliveryShortQuantity = new Quantities();
            DeliveryDamagedQuantity = new Quantities();

            if (LineItems != null)
            {
                if (LineItems.Any(li => li.Type == LineItemType.Delivery))
                {
                    var deliveryLineItems =
                        LineItems.Where(li => li.Type == LineItemType.Delivery).ToList();

                    DeliveryQuantity =
                        SumQuantities(deliveryLineItems.Select(li => li.Quantities));

                    DeliveryOverQuantity =
                        SumQuantities(deliveryLineItems.Select(li => li.OverQuantities));

                    DeliveryShortQuantity =
                        SumQuantities(deliveryLineItems.Select(li => li.ShortQuantities));

                    DeliveryDamagedQuantity =
                        SumQuantities(deliveryLineItems.Select(li => li.DamagedQuantities));
                }
            }

            PickupQuantity = new Quantities();
            PickupOverQuantity = new Quantities();
            PickupShortQuantity = new Quantities();
            PickupDamagedQuantity = new Quantities();

            if (LineItems != null)
            {
                if (LineItems.Any(li => li.Type == LineItemType.Pickup))
                {
                    var pickupLineItems =
                        LineItems.Where(li => li.Type == LineItemType.Pickup).ToList();

                    PickupQuantity =
                        SumQuantities(pickupLineItems.Select(li => li.Quantities));

                    PickupOverQuantity =
                        SumQuantities(pickupLineItems.Select(li => li.OverQuantities));

                    PickupShortQuantity =
                        SumQuantities(pickupLineItems.Select(li => li.ShortQuantities));

                    PickupDamagedQuantity =
                        SumQuantities(pickupLineItems.Select(li => li.DamagedQuantities));
                }
            }
        }

        private Quantities SumQuantities(IEnumerable<Quantities> quantitiesCollection)
        {
            Quantities quantities = new Quantities();
            foreach (var q in quantitiesCollection)
            {
                quantities += q;
            }
            return quantities;
        }
    }
}
