/*
 * Extends a time window detail with an order class stored as an entity key. The key is seeded from
 * the current region's defaults and resolved to an OrderClass through EntityLookupTool on each
 * read.
 */
using System;

using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    public class OrderClassifiedTimeWindowClientDetail : TimeWindowClientDetail
    {
        /// <summary>
        /// Reads SingleRegionContext.Current during construction, so a current region with defaults
        /// must exist before an instance is created.
        /// </summary>
        public OrderClassifiedTimeWindowClientDetail()
        {
            var defaultOrderClass = SingleRegionContext.Current.Region.Defaults.OrderClassEntityKey;
            // When the region has no default order class, the key keeps its default of 0.
            if (defaultOrderClass != null) OrderClassEntityKey = defaultOrderClass.Value;
        }

        public OrderClass OrderClass
        {
            get
            {
                // Looks the entity up from the stored key on every get. Nothing is cached on this
                // object.
                return EntityLookupTool.LookupEntityByKey<OrderClass>(OrderClassEntityKey);
            }
            set
            {
                // Requires a non-null value, because its EntityKey is read. Only the key is
                // stored.
                OrderClassEntityKey = value.EntityKey;
                // Raises a change for OrderClass only. Setting OrderClassEntityKey directly raises
                // nothing.
                RaisePropertyChanged("OrderClass");
            }
        }

        public long OrderClassEntityKey { get; set; }

        /// <summary>
        /// A static rule shared by all instances. It marks the order class as required and labels
        /// it with the order class title.
        /// </summary>
        public static RequiredValidationRule OrderClassValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = Resources.ProjectResources.OrderClassTitle
        };
    }
}
