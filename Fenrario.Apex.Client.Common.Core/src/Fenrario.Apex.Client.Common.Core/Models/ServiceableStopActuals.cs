using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceableStopActuals", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class ServiceableStopActuals : StopActuals, INotifyPropertyChanged
    {

        public static QuantitiesValidationRule DeliveryQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule DeliveryOverQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule DeliveryShortQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule DeliveryDamagedQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule PickupQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule PickupOverQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule PickupShortQuantityValidator = new QuantitiesValidationRule();
        public static QuantitiesValidationRule PickupDamagedQuantityValidator = new QuantitiesValidationRule();

        [OptionalField]
        private OrderActuals[] OrdersField;

        [OptionalField]
        private DateTime ServiceStartTimeField;

        [DataMember]
        public OrderActuals[] Orders
        {
            get { return OrdersField; }
            set { OrdersField = value; }
        }

        [DataMember]
        public DateTime ServiceStartTime
        {
            get { return ServiceStartTimeField; }
            set { ServiceStartTimeField = value; }
        }

        public ServiceableStopActuals(ServiceableStop serviceableStop)
            : base(serviceableStop)
        {
            ServiceableStop = serviceableStop;
            if (serviceableStop.ServiceStartTime != null)
            {
                ServiceStartTime = serviceableStop.ServiceStartTime.Value;
            }

            var groupings = serviceableStop.Actions.GroupBy(a => a.OrderEntityKey);

            Orders = groupings.Select(grouping => new OrderActuals(grouping.ToArray())).ToArray();

            IsServiceableStop = true;
        }

        public ServiceableStop ServiceableStop { get; private set; }

        public double TotalPrimaryDeliveryQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Delivery).Sum(l => l.Quantities.PrimarySize));
                }

                return Orders.Sum(o => o.DeliveryQuantity.PrimarySize);
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Delivery).ToList().First().Quantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.DeliveryQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstDeliveryQuantities
        {
            get
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.Quantities;
                            }
                        }
                        else
                        {
                            return firstOrder.DeliveryQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.Quantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.DeliveryQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryPickupQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Pickup).Sum(l => l.Quantities.PrimarySize));
                }

                return Orders.Sum(o => o.PickupQuantity.PrimarySize);
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Pickup).ToList().First().Quantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.PickupQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstPickupQuantities
        {
            get
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.Quantities;
                            }
                        }
                        else
                        {
                            return firstOrder.PickupQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.Quantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.PickupQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryDeliveryOverQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Delivery).Sum(l => l.OverQuantities.PrimarySize));
                }

                return Orders.Sum(o => o.DeliveryOverQuantity.PrimarySize);
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Delivery).ToList().First().OverQuantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.DeliveryOverQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstDeliveryOverQuantities
        {
            get
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.OverQuantities;
                            }
                        }
                        else
                        {
                            return firstOrder.DeliveryOverQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.OverQuantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.DeliveryOverQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryDeliveryShortQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Delivery).Sum(l => l.ShortQuantities.PrimarySize));
                }

                return Orders.Sum(o => o.DeliveryShortQuantity.PrimarySize);
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Delivery).ToList().First().ShortQuantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.DeliveryShortQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstDeliveryShortQuantities
        {
            get
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.ShortQuantities;
                            }
                        }
                        else
                        {
                            return firstOrder.DeliveryShortQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.ShortQuantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.DeliveryShortQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryDeliveryDamagedQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Delivery).Sum(l => l.DamagedQuantities.PrimarySize));
                }

                return Orders.Sum(o => o.DeliveryDamagedQuantity.PrimarySize);
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Delivery).ToList().First().DamagedQuantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.DeliveryDamagedQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstDeliveryDamagedQuantities
        {
            get
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.DamagedQuantities;
                            }
                        }
                        else
                        {
                            return firstOrder.DeliveryDamagedQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSingleDeliveryQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Delivery);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Delivery);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.DamagedQuantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.DeliveryDamagedQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryPickupOverQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Pickup).Sum(l => l.OverQuantities.PrimarySize));
                }

                return Orders.Sum(o => o.PickupOverQuantity.PrimarySize);
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Pickup).ToList().First().OverQuantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.PickupOverQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstPickupOverQuantities
        {
            get
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.OverQuantities;
                            }
                        }
                        else
                        {
                            return firstOrder.PickupOverQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.OverQuantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.PickupOverQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryPickupShortQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Pickup).Sum(l => l.ShortQuantities.PrimarySize));
                }

                return Orders.Sum(o => o.PickupShortQuantity.PrimarySize);
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Pickup).ToList().First().ShortQuantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.PickupShortQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstPickupShortQuantities
        {
            get
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.ShortQuantities;
                            }
                        }
                        else
                        {
                            return firstOrder.PickupShortQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.ShortQuantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.PickupShortQuantity = value;
                        }
                    }
                }
            }
        }

        public double TotalPrimaryPickupDamagedQuantities
        {
            get
            {
                if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                {
                    return Orders.Sum(o => o.LineItems.Where(l => l.Type == LineItemType.Pickup).Sum(l => l.DamagedQuantities.PrimarySize));
                }

                return Orders.Sum(o => o.PickupDamagedQuantity.PrimarySize);
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.ToList().FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            firstOrder.LineItems.Where(li => li.Type == LineItemType.Pickup).ToList().First().DamagedQuantities.PrimarySize = value;
                            firstOrder.RecalculateQuantitiesFromLineItems();
                        }
                        else
                        {
                            firstOrder.PickupDamagedQuantity.PrimarySize = value;
                        }
                    }
                }
            }
        }

        public Quantities FirstPickupDamagedQuantities
        {
            get
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                return primaryLineItem.DamagedQuantities;
                            }
                        }
                        else
                        {
                            return firstOrder.PickupDamagedQuantity;
                        }
                    }
                }
                return new Quantities();
            }
            set
            {
                if (HasSinglePickupQuantityDetail)
                {
                    var firstOrder = Orders.FirstOrDefault();

                    if (firstOrder != null)
                    {
                        if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
                        {
                            firstOrder = FirstOrderWithLineItem(LineItemType.Pickup);
                            var primaryLineItem = firstOrder.LineItems.FirstOrDefault(l => l.Type == LineItemType.Pickup);

                            if (primaryLineItem != null)
                            {
                                primaryLineItem.DamagedQuantities = value;
                                firstOrder.RecalculateQuantitiesFromLineItems();
                            }
                        }
                        else
                        {
                            firstOrder.PickupDamagedQuantity = value;
                        }
                    }
                }
            }
        }

        public override WorldTimeZone TimeZone
        {
            set
            {
                //un-set the existing time zone
                if (_timeZone != WorldTimeZone.None)
                {
                    ServiceStartTime = _timeZone.ToUniversalTime(ServiceStartTime);
                }

                //set the time zone
                ServiceStartTime = value.FromUniversalTime(ServiceStartTime);

                base.TimeZone = value;
            }
        }

        /// <summary>
        /// Gets whether this stop has only one combined set of related-to-quantities
        /// </summary>
        public bool HasSingleDeliveryQuantityDetail
        {
            get { return QuantityCount(LineItemType.Delivery) == 1; }
        }

        /// <summary>
        /// Gets whether this stop has two or more combined sets of related-to-quantities
        /// </summary>
        public bool HasMultipleDeliveryQuantityDetails
        {
            get { return QuantityCount(LineItemType.Delivery) > 1; }
        }

        /// <summary>
        /// Gets whether this stop has only one combined set of related-to-quantities
        /// </summary>
        public bool HasSinglePickupQuantityDetail
        {
            get { return QuantityCount(LineItemType.Pickup) == 1; }
        }

        /// <summary>
        /// Gets whether this stop has two or more combined sets of related-to-quantities
        /// </summary>
        public bool HasMultiplePickupQuantityDetails
        {
            get { return QuantityCount(LineItemType.Pickup) > 1; }
        }

        private int QuantityCount(LineItemType type)
        {
            if (SingleRegionContext.Current.ShouldCalculateOrderQuantitiesFromLineItems())
            {
                return Orders
                    .Sum(o => o.LineItems.Count(l => l.Type == type));
            }

            return Orders.Count();
        }

        private OrderActuals FirstOrderWithLineItem(LineItemType type)
        {
            return Orders.First(o => o.LineItems.Any(l => l.Type == type));
        }
    }
}
