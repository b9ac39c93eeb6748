/*
 * Derives capacity, quantity, product, stop and equipment views for one compartment's load from
 * the serialized fields and the Route property. A null EquipmentTypeCompartment marks overflow
 * contents: the identifier becomes the overflow caption, the quantity is summed from the line
 * items, and the capacity is zero. Every getter recomputes its result on each read, and several
 * chain through one another, such as Equipment through EquipmentType. CompartmentContentsData is a
 * separate holder of lists that no member in this file uses.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.ServiceLocation;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;

    /// <summary>
    /// Each list is created empty in the constructor, so callers can add items without null checks;
    /// nothing here keeps the four lists the same length.
    /// </summary>
    public class CompartmentContentsData
    {
        public CompartmentContentsData()
        {
            CompartmentId = new List<String>();
            LoadedQuantity = new List<Double>();
            MaxCapacity = new List<Double>();
            CompartmentColor = new List<Color>();
        }

        public List<String> CompartmentId
        {
            get;
            set;
        }

        public List<Color> CompartmentColor
        {
            get;
            set;
        }

        public List<Double> LoadedQuantity
        {
            get;
            set;
        }

        public List<Double> MaxCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// Returns an empty string instead of the default type name.
        /// </summary>
        public override String ToString()
        {
            return String.Empty;
        }
    }
    
    public partial class CompartmentContents
    {
        /// <summary>
        /// Not marked as a data member, so it is not serialized. It has to be set on the client
        /// before EquipmentType, Equipment or StopNumbersString is read, since those dereference
        /// it.
        /// </summary>
        public Route Route { get; set; }

        public Quantities CompartmentCapacity
        {
            get
            {
                // Without a compartment or a matching equipment type, capacity is all zeros, which
                // CompartmentQuantitiesPercentage then reports as zero percent.
                if (EquipmentTypeCompartment == null || EquipmentType == null)
                {
                    return new Quantities { Size1 = 0, Size2 = 0, Size3 = 0 };
                }

                // With more than one bulkhead the factor is MaxBulkheadPosition; otherwise it is
                // the compartment's maximum percent capacity divided by 100. For example, two
                // bulkheads, MaxBulkheadPosition 0.4 and an equipment Size1 capacity of 10000 give
                // 4000.
                var multiplier = EquipmentTypeCompartment.NumberOfBulkheads > 1 ? MaxBulkheadPosition : (EquipmentTypeCompartment.MaximumPercentCapacity / 100);
                return new Quantities
                {
                    Size1 = EquipmentType.Capacity.Size1 * multiplier,
                    Size2 = EquipmentType.Capacity.Size2 * multiplier,
                    Size3 = EquipmentType.Capacity.Size3 * multiplier,
                };
            }
        }

        public Quantities CompartmentQuantity
        {
            get
            {
                // For overflow contents the quantity is the per-size sum over the line items, so
                // Size1 values of 200 and 300 give 500; otherwise the serialized MaxQuantityLoaded
                // is returned as is.
                if (EquipmentTypeCompartment == null)
                {
                    return new Quantities
                    {
                        Size1 = LineItemCompartmentQuantities.Sum(item => item.Quantities.Size1),
                        Size2 = LineItemCompartmentQuantities.Sum(item => item.Quantities.Size2),
                        Size3 = LineItemCompartmentQuantities.Sum(item => item.Quantities.Size3),
                    };
                }

                // Need to track the max from how it is passed down to client
                return MaxQuantityLoaded;
            }
        }

        public EquipmentType EquipmentType
        {
            get
            {
                if (EquipmentTypeCompartment == null)
                {
                    return null;
                }

                // Picks the first equipment type on the route whose Compartments list contains
                // this compartment, and null when none does.
                return
                    Route.EquipmentTypeCollection.FirstOrDefault(
                        eqt => eqt.Compartments.Contains(EquipmentTypeCompartment));
            }
            set
            {
                if (value != null)
                {
                    RaisePropertyChanged("EquipmentType");
                }
            }
        }

        public Quantities CompartmentQuantitiesPercentage
        {
            get
            {
                // Percent of capacity per size is MaxQuantityLoaded over CompartmentCapacity times
                // 100, with 0 wherever capacity is not positive, so there is no division by zero;
                // 3000 loaded against 4000 gives 75.
                return new Quantities
                {
                    Size1 = CompartmentCapacity.Size1 > 0  ? (MaxQuantityLoaded.Size1 / CompartmentCapacity.Size1) * 100 : 0,
                    Size2 = CompartmentCapacity.Size2 > 0 ? (MaxQuantityLoaded.Size2 / CompartmentCapacity.Size2) * 100 : 0,
                    Size3 = CompartmentCapacity.Size3 > 0 ? (MaxQuantityLoaded.Size3 / CompartmentCapacity.Size3) * 100 : 0
                };
            }
        }

        public EntityComparableList<ProductType> ProductTypeCollection
        {
            get
            {
                var productTypeCollection = new List<ProductType>();
                // Collects distinct non-null product types from the line items in order of first
                // appearance; duplicates are found with List.Contains, which uses the product
                // type's equality.
                foreach (var item in LineItemCompartmentQuantities)
                {
                    if (item.LineItem.ProductType != null
                        && !productTypeCollection.Contains(item.LineItem.ProductType))
                    {
                        productTypeCollection.Add(item.LineItem.ProductType);
                    }
                }

                return new EntityComparableList<ProductType> { Items = productTypeCollection };
            }
        }

        public CompartmentType CompartmentType
        {
            get => EquipmentTypeCompartment?.CompartmentType;
            // Reads and writes go through EquipmentTypeCompartment, so a change lands on that
            // object rather than on this instance. With no compartment the value is dropped and no
            // change is raised.
            set
            {
                if (EquipmentTypeCompartment != null) 
                {
                    EquipmentTypeCompartment.CompartmentType = value;
                    RaisePropertyChanged("CompartmentType");
                }
            }
        }

        public string CompartmentIdentifier
        {
            get
            {
                if (EquipmentTypeCompartment == null)
                {
                    return ProjectResources.CompartmentContentsOverflowCaption;
                }

                return EquipmentTypeCompartment.Identifier;
            }
        }

        public EntityComparableList<ProductType> AllowedProductTypeCollection
        {
            get
            {
                var allowedProductTypes = new List<ProductType>();

                // No compartment type means nothing is allowed, so an empty list is returned.
                if (CompartmentType == null)
                {
                    return new EntityComparableList<ProductType>{Items = allowedProductTypes};
                }

                // An Allowed rule returns the restriction's own ProductTypes list. Any other rule
                // treats the restriction's entity keys as a deny list over every product type in
                // the cache.
                if (CompartmentType.ProductTypeRestriction.Rule == AllowDisallow.Allowed)
                {
                    allowedProductTypes = CompartmentType.ProductTypeRestriction.ProductTypes;
                }
                else
                {   
                    // Disallowed the product type restriction list then
                    IEntityCache<ProductType> entityCache = ServiceLocator.Current.GetInstance<IEntityCache<ProductType>>();
                    // The cache comes from the service locator; if it yields null, the result
                    // stays empty.
                    if (entityCache != null)
                    {
                        foreach (var productType in entityCache.Cache)
                        {
                            if (!CompartmentType.ProductTypeRestriction.ProductTypeEntityKeys.ToList().Contains(productType.EntityKey))
                            {
                                allowedProductTypes.Add(productType);
                            }
                        }
                    }
                }

                return new EntityComparableList<ProductType> { Items = allowedProductTypes };
            }
        }

        public string StopNumbersString
        {
            get
            {
                // Collects each route stop whose actions have a task holding any of this
                // compartment's line items, matched by EntityKey, adding each stop once. The stops
                // are ordered by SequenceNumber and joined with commas, so stops 5 and 2 give
                // "2,5"; no match gives an empty string.
                List<ServiceableStop> stops = new List<ServiceableStop>();
                foreach (var lineItemQuantity in LineItemCompartmentQuantities)
                {
                    long lineItemEntityKey = lineItemQuantity.LineItem.EntityKey;
                    foreach (var stop in Route.ServiceableStops)
                    {
                        if (!stops.Contains(stop) && stop.Actions.Any(
                            stopAction => stopAction.Task.LineItems.Any(
                            x => x.EntityKey == lineItemEntityKey)))
                        {
                            stops.Add(stop);
                        }
                    }
                }

                stops = stops.OrderBy(o => o.SequenceNumber).ToList();
                 if (!(stops.Any()))
                 {
                     return String.Empty;
                 }

                return (String.Join(",", stops.Select(o => o.SequenceNumber)));
            }

        }

        public RunningCapacityData LoadSize1Data
        {
            get
            {
                // The format resource is filled with the literal "{0} " and the Size1 alias, so a
                // {0} placeholder stays in the title format given to RunningCapacityData. Current
                // and maximum values come from CompartmentQuantity and CompartmentCapacity.
                var capacityTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.Size1);
                var data = new RunningCapacityData(Quantities.Size1Validator.Expression, capacityTitleFormat);
                if(CompartmentQuantity != null) data.CurrentCapacity = CompartmentQuantity.Size1;
                if(CompartmentCapacity != null) data.MaxCapacity = CompartmentCapacity.Size1;
                return data;
            }
        }

        public RunningCapacityData LoadSize2Data
        {
            get
            {
                var capacityTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.Size2);
                var data = new RunningCapacityData(Quantities.Size1Validator.Expression, capacityTitleFormat);
                if (CompartmentQuantity != null) data.CurrentCapacity = CompartmentQuantity.Size2;
                if (CompartmentCapacity != null) data.MaxCapacity = CompartmentCapacity.Size2;
                return data;
            }
        }

        public RunningCapacityData LoadSize3Data
        {
            get
            {
                var capacityTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.Size3);
                var data = new RunningCapacityData(Quantities.Size1Validator.Expression, capacityTitleFormat);
                if (CompartmentQuantity != null) data.CurrentCapacity = CompartmentQuantity.Size3;
                if (CompartmentCapacity != null) data.MaxCapacity = CompartmentCapacity.Size3;
                return data;
            }
        }

        public Equipment Equipment
        {
            get
            {
                var localEquipment = this.EquipmentType;
                if (localEquipment == null) { return null; }
                
                // Equipment on the route is matched to this contents by equipment type identifier.
                var items = Route.EquipmentCollection.Where(eqt => eqt.EquipmentType.Identifier == localEquipment.Identifier).ToList();

                if (items.Count > 1)
                {
                    // When several pieces of equipment share the type, this contents is paired
                    // with one by rank. Contents with the same type and compartment identifier are
                    // ordered by EntityKey, and this one's position picks the equipment at that
                    // position. For example, two trailers of one type with contents keys 10 and 20
                    // in compartment A give key 20 the second trailer.
                    var orderedCCByBucketNumber = Route.CompartmentContents.Where(cc => cc.EquipmentType != null && cc.EquipmentType.Equals(localEquipment) && cc.CompartmentIdentifier.Equals(this.CompartmentIdentifier)).OrderBy(cc => cc.EntityKey).ToList();
                    var index = orderedCCByBucketNumber.FindIndex(cc => cc.EntityKey == this.EntityKey);
                    if (index >= 0 && index < items.Count)
                    {
                        return items[index];
                    }
                }

                // With a single match, or a rank outside the equipment list, the first match is
                // returned, or null if there is none.
                return items.FirstOrDefault();
            }
            set
            {
                if (value != null)
                {
                    RaisePropertyChanged("Equipment");
                }
            }
        }

        public EntityComparableList<SKU> CompartmentSkuCollection
        {
            get
            {
                var skuList = new List<SKU>();

                // Collects distinct SKUs from the line items in first-seen order, compared with
                // List.Contains.
                foreach (var item in LineItemCompartmentQuantities)
                {
                    var thisSku = item.LineItem.SKU;
                    if (!skuList.Contains(thisSku))
                    {
                        skuList.Add(thisSku);
                    }
                }

                return new EntityComparableList<SKU> { Items = skuList };
            }
        }
    }
}
