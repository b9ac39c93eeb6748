/*
 * Builds a static lookup that maps each customizable entity's short type name to its display
 * title, the entity name its customizations belong to, and whether it is related to another
 * entity. The table is filled once in the static constructor and then read through the public
 * static field; nothing else in this class changes it. Three order subtypes are keyed under their
 * own names but point at the Order entity.
 */
using System.Collections.Generic;
using log4net;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class CustomizableEntities
    {
        /// <summary>
        /// Get Customizable Entities companion clases of CustomizableEntityDetails 
        /// </summary>
        public static Dictionary<string, CustomizableEntityDetails> CustomizableEntitiesLookup;

        /// <summary>
        /// The runtime runs this static constructor once, before the first access to the class.
        /// Dictionary.Add throws on a duplicate key, so adding a type name twice would make that
        /// first access fail with a type initialization error.
        /// </summary>
        static CustomizableEntities()
        {
            // Keys come from Type.Name, which has no namespace, and the default string comparer is
            // ordinal and case-sensitive. So lookups must use the exact simple class name, such as
            // "Route".
            CustomizableEntitiesLookup = new Dictionary<string, CustomizableEntityDetails>();
            // For these plain entries the customized entity name equals the key, and
            // isRelatedEntity defaults to false. For example, key "Route" maps to Route's singular
            // title, name "Route", related false.
            CustomizableEntitiesLookup.Add(typeof(Route).Name, new CustomizableEntityDetails(Route.EntityTypeAttributes.TitleSingular, typeof(Route).Name));
            CustomizableEntitiesLookup.Add(typeof(ServiceableStop).Name, new CustomizableEntityDetails(ServiceableStop.EntityTypeAttributes.TitleSingular, typeof(ServiceableStop).Name));
            CustomizableEntitiesLookup.Add(typeof(UnassignedOrderGroup).Name, new CustomizableEntityDetails(UnassignedOrderGroup.EntityTypeAttributes.TitleSingular, typeof(UnassignedOrderGroup).Name));
            CustomizableEntitiesLookup.Add(typeof(Order).Name, new CustomizableEntityDetails(Order.EntityTypeAttributes.TitleSingular, typeof(Order).Name));
            CustomizableEntitiesLookup.Add(typeof(RecurringOrder).Name, new CustomizableEntityDetails(RecurringOrder.EntityTypeAttributes.TitleSingular, typeof(RecurringOrder).Name));
            CustomizableEntitiesLookup.Add(typeof(LineItem).Name, new CustomizableEntityDetails(LineItem.EntityTypeAttributes.TitleSingular, typeof(LineItem).Name));
            CustomizableEntitiesLookup.Add(typeof(ServiceLocation).Name, new CustomizableEntityDetails(ServiceLocation.EntityTypeAttributes.TitleSingular, typeof(ServiceLocation).Name));
            CustomizableEntitiesLookup.Add(typeof(Depot).Name, new CustomizableEntityDetails(Depot.EntityTypeAttributes.TitleSingular, typeof(Depot).Name));
            CustomizableEntitiesLookup.Add(typeof(LayoverLocation).Name, new CustomizableEntityDetails(LayoverLocation.EntityTypeAttributes.TitleSingular, typeof(LayoverLocation).Name));
            CustomizableEntitiesLookup.Add(typeof(Worker).Name, new CustomizableEntityDetails(Worker.EntityTypeAttributes.TitleSingular, typeof(Worker).Name));
            CustomizableEntitiesLookup.Add(typeof(Equipment).Name, new CustomizableEntityDetails(Equipment.EntityTypeAttributes.TitleSingular, typeof(Equipment).Name));
            CustomizableEntitiesLookup.Add(typeof(EquipmentType).Name, new CustomizableEntityDetails(EquipmentType.EntityTypeAttributes.TitleSingular, typeof(EquipmentType).Name));
            // Order subtypes are kept under their own key but are redirected to the "Order" entity
            // name and flagged as related. For example, key "TransferOrder" maps to
            // TransferOrder's singular title, name "Order", related true.
            CustomizableEntitiesLookup.Add(typeof(SimpleOrder).Name, new CustomizableEntityDetails(SimpleOrder.EntityTypeAttributes.TitleSingular, typeof(Order).Name, true));
            CustomizableEntitiesLookup.Add(typeof(TransferOrder).Name, new CustomizableEntityDetails(TransferOrder.EntityTypeAttributes.TitleSingular, typeof(Order).Name, true));
            CustomizableEntitiesLookup.Add(typeof(StopOrder).Name, new CustomizableEntityDetails(StopOrder.EntityTypeAttributes.TitleSingular, typeof(Order).Name, true));
            CustomizableEntitiesLookup.Add(typeof(MaintenanceLocation).Name, new CustomizableEntityDetails(MaintenanceLocation.EntityTypeAttributes.TitleSingular, typeof(MaintenanceLocation).Name));

        }

        /// <summary>
        /// Details of a customizable Entities Fields
        /// </summary>
        public class CustomizableEntityDetails
        {
            /// <summary>
            /// The properties have private setters, so this constructor is the only place outside
            /// the class where a detail's values are set. isRelatedEntity is false unless a caller
            /// passes true, as the order subtype entries do.
            /// </summary>
            public CustomizableEntityDetails(string title, string customizedEntityName, bool isRelatedEntity = false)
            {
                Title = title;
                CustomizedEntityName = customizedEntityName;
                IsRelatedEntity = isRelatedEntity;
            }

            /// <summary>
            /// Gets the title.
            /// </summary>
            /// <value>The title.</value>
            public string Title { get; private set; }

            /// <summary>
            /// Gets a value indicating whether this instance is a related entity.
            /// </summary>
            /// <value>
            ///   <c>True</c> if this instance is a related entity; otherwise, <c>False</c>.
            /// </value>
            public bool IsRelatedEntity { get; private set; }

            /// <summary>
            /// Gets the name of the customized entity.
            /// </summary>
            /// <value>The name of the customized entity.</value>
            public string CustomizedEntityName { get; private set; }
        }

    }
}
