using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.CustomizableEntities;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Helpers for the names of unbound grid columns and for the custom property metadata of
    /// customizable entities.
    /// </summary>
    public class EntityPropertyTool
    {
        static readonly string _unboundColumnQualifier = "_UNBOUND";

        /// <summary>
        /// Format of the client-side generated fields for supporting unbound columns in databinding scenarios on the client grids.
        /// </summary>
        /// <param name="fieldName">Name of the unbound property.</param>
        /// <returns></returns>
        public static string GetQualifiedUnboundPropertyName(string fieldName)
        {
            // Example: "Name" becomes "Name_UNBOUND". A null name yields "_UNBOUND" alone, because
            // concatenation treats null as empty.
            return fieldName += _unboundColumnQualifier;
        }

        /// <summary>
        /// Format of the client-side generated fields for supporting unbound columns in databinding scenarios on the client grids.
        /// </summary>
        /// <param name="qualifiedFieldName">Name of the unbound field with the _UNBOUND suffix</param>
        /// <returns></returns>
        public static string GetDeQualifiedUnboundPropertyName(string qualifiedFieldName)
        {
            // IndexOf > 0 requires text before the suffix, so "_UNBOUND" by itself is returned
            // unchanged. "Name_UNBOUND" gives "Name".
            if (qualifiedFieldName.IndexOf(_unboundColumnQualifier) > 0 && qualifiedFieldName.EndsWith(_unboundColumnQualifier, StringComparison.Ordinal))
                return qualifiedFieldName.Substring(0, qualifiedFieldName.Length - _unboundColumnQualifier.Length);

            return qualifiedFieldName;
        }

        /// <summary>
        /// Returns null, not an empty map, when the entity has no custom property metadata.
        /// Otherwise every custom property name maps to null. A duplicate name throws from Add.
        /// </summary>
        public static Dictionary<string, object> InitializeCustomPropertiesDictionary(string entityName)
        {
            Dictionary<string, object> customPropertiesMap = null;

            var customProperties = GetCustomPropertiesMetaData(entityName);

            if (customProperties != null)
            {
                customPropertiesMap = new Dictionary<string, object>();
                foreach (var metadata in customProperties)
                {
                    customPropertiesMap.Add(metadata.Name, null);
                }
            }

            return customPropertiesMap;
        }

        /// <summary>
        /// Returns null when the entity is not in CustomizableEntitiesLookup or no cached metadata
        /// matches. Returns an empty array when metadata exists but lists no properties. Callers
        /// rely on the difference between the two.
        /// </summary>
        public static CustomEntityPropertyMetaData[] GetCustomPropertiesMetaData(string entityName)
        {
            CustomizableEntityDetails customizableEntityDetails;
            List<CustomEntityPropertyMetaData> entityExtensionMetaData = null;

            // Custom Properties only exist for entities in the CustomizableEntitiesLookup table
            if (CustomizableEntitiesLookup.TryGetValue(entityName, out customizableEntityDetails)
                && ServiceLocator.Current.GetInstance<IEntityCache<CustomEntityMetaData>>().Cache.Find(e =>
                    e.Name == customizableEntityDetails.CustomizedEntityName) is var customEntityMetaData
                && customEntityMetaData != null)
            {
                entityExtensionMetaData = new List<CustomEntityPropertyMetaData>();
                foreach (var property in customEntityMetaData.CustomEntityProperties ?? new CustomEntityPropertyMetaData[0])
                {
                    entityExtensionMetaData.Add(property);
                }
            }

            return entityExtensionMetaData?.ToArray();
        }
    }
}
